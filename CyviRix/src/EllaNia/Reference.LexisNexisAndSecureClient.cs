namespace CyviRix.EllaNia {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CalculatorAmounts", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    [System.SerializableAttribute()]
    public partial class CalculatorAmounts : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AutoLiabilityAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AutoLiabilityLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DwellingLiabilityAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DwellingLiabilityLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EffictiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GarageLiabilityAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GarageLiabilityLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GeneralLiabilityAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeneralLiabilityLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TerrorismRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UmbrellaLiabilityAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UmbrellaLiabilityLimitField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public int AutoLiabilityAmount {
            get {
                return this.AutoLiabilityAmountField;
            }
            set {
                if ((this.AutoLiabilityAmountField.Equals(value) != true)) {
                    this.AutoLiabilityAmountField = value;
                    this.RaisePropertyChanged("AutoLiabilityAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string AutoLiabilityLimit {
            get {
                return this.AutoLiabilityLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.AutoLiabilityLimitField, value) != true)) {
                    this.AutoLiabilityLimitField = value;
                    this.RaisePropertyChanged("AutoLiabilityLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int DwellingLiabilityAmount {
            get {
                return this.DwellingLiabilityAmountField;
            }
            set {
                if ((this.DwellingLiabilityAmountField.Equals(value) != true)) {
                    this.DwellingLiabilityAmountField = value;
                    this.RaisePropertyChanged("DwellingLiabilityAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string DwellingLiabilityLimit {
            get {
                return this.DwellingLiabilityLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.DwellingLiabilityLimitField, value) != true)) {
                    this.DwellingLiabilityLimitField = value;
                    this.RaisePropertyChanged("DwellingLiabilityLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int EffictiveDate {
            get {
                return this.EffictiveDateField;
            }
            set {
                if ((this.EffictiveDateField.Equals(value) != true)) {
                    this.EffictiveDateField = value;
                    this.RaisePropertyChanged("EffictiveDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int GarageLiabilityAmount {
            get {
                return this.GarageLiabilityAmountField;
            }
            set {
                if ((this.GarageLiabilityAmountField.Equals(value) != true)) {
                    this.GarageLiabilityAmountField = value;
                    this.RaisePropertyChanged("GarageLiabilityAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string GarageLiabilityLimit {
            get {
                return this.GarageLiabilityLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.GarageLiabilityLimitField, value) != true)) {
                    this.GarageLiabilityLimitField = value;
                    this.RaisePropertyChanged("GarageLiabilityLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int GeneralLiabilityAmount {
            get {
                return this.GeneralLiabilityAmountField;
            }
            set {
                if ((this.GeneralLiabilityAmountField.Equals(value) != true)) {
                    this.GeneralLiabilityAmountField = value;
                    this.RaisePropertyChanged("GeneralLiabilityAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public string GeneralLiabilityLimit {
            get {
                return this.GeneralLiabilityLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.GeneralLiabilityLimitField, value) != true)) {
                    this.GeneralLiabilityLimitField = value;
                    this.RaisePropertyChanged("GeneralLiabilityLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public int TerrorismRate {
            get {
                return this.TerrorismRateField;
            }
            set {
                if ((this.TerrorismRateField.Equals(value) != true)) {
                    this.TerrorismRateField = value;
                    this.RaisePropertyChanged("TerrorismRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int UmbrellaLiabilityAmount {
            get {
                return this.UmbrellaLiabilityAmountField;
            }
            set {
                if ((this.UmbrellaLiabilityAmountField.Equals(value) != true)) {
                    this.UmbrellaLiabilityAmountField = value;
                    this.RaisePropertyChanged("UmbrellaLiabilityAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public string UmbrellaLiabilityLimit {
            get {
                return this.UmbrellaLiabilityLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.UmbrellaLiabilityLimitField, value) != true)) {
                    this.UmbrellaLiabilityLimitField = value;
                    this.RaisePropertyChanged("UmbrellaLiabilityLimit");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HardwareInfo", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    [System.SerializableAttribute()]
    public partial class HardwareInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BIOS_SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CPU_ProcessorIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FingerPrintField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> InitializationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MotherBoardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QRClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QRClientVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RAMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RecordIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScreenResolutionField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public string BIOS_SerialNumber {
            get {
                return this.BIOS_SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.BIOS_SerialNumberField, value) != true)) {
                    this.BIOS_SerialNumberField = value;
                    this.RaisePropertyChanged("BIOS_SerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string CPU_ProcessorId {
            get {
                return this.CPU_ProcessorIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CPU_ProcessorIdField, value) != true)) {
                    this.CPU_ProcessorIdField = value;
                    this.RaisePropertyChanged("CPU_ProcessorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string FingerPrint {
            get {
                return this.FingerPrintField;
            }
            set {
                if ((object.ReferenceEquals(this.FingerPrintField, value) != true)) {
                    this.FingerPrintField = value;
                    this.RaisePropertyChanged("FingerPrint");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.Nullable<System.DateTime> Initialization {
            get {
                return this.InitializationField;
            }
            set {
                if ((this.InitializationField.Equals(value) != true)) {
                    this.InitializationField = value;
                    this.RaisePropertyChanged("Initialization");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string IPAddress {
            get {
                return this.IPAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.IPAddressField, value) != true)) {
                    this.IPAddressField = value;
                    this.RaisePropertyChanged("IPAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string MotherBoard {
            get {
                return this.MotherBoardField;
            }
            set {
                if ((object.ReferenceEquals(this.MotherBoardField, value) != true)) {
                    this.MotherBoardField = value;
                    this.RaisePropertyChanged("MotherBoard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string OS {
            get {
                return this.OSField;
            }
            set {
                if ((object.ReferenceEquals(this.OSField, value) != true)) {
                    this.OSField = value;
                    this.RaisePropertyChanged("OS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public string QRClient {
            get {
                return this.QRClientField;
            }
            set {
                if ((object.ReferenceEquals(this.QRClientField, value) != true)) {
                    this.QRClientField = value;
                    this.RaisePropertyChanged("QRClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public string QRClientVersion {
            get {
                return this.QRClientVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.QRClientVersionField, value) != true)) {
                    this.QRClientVersionField = value;
                    this.RaisePropertyChanged("QRClientVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public int RAM {
            get {
                return this.RAMField;
            }
            set {
                if ((this.RAMField.Equals(value) != true)) {
                    this.RAMField = value;
                    this.RaisePropertyChanged("RAM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int RecordId {
            get {
                return this.RecordIdField;
            }
            set {
                if ((this.RecordIdField.Equals(value) != true)) {
                    this.RecordIdField = value;
                    this.RaisePropertyChanged("RecordId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public string ScreenResolution {
            get {
                return this.ScreenResolutionField;
            }
            set {
                if ((object.ReferenceEquals(this.ScreenResolutionField, value) != true)) {
                    this.ScreenResolutionField = value;
                    this.RaisePropertyChanged("ScreenResolution");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Employee", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    [System.SerializableAttribute()]
    public partial class Employee : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginUserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Nullable<int> Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string LoginUserName {
            get {
                return this.LoginUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginUserNameField, value) != true)) {
                    this.LoginUserNameField = value;
                    this.RaisePropertyChanged("LoginUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MachineNameField, value) != true)) {
                    this.MachineNameField = value;
                    this.RaisePropertyChanged("MachineName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LexisNexisRequest", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    [System.SerializableAttribute()]
    public partial class LexisNexisRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyUserEmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AutoPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LeadIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OrderedDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QRUserEmailAddressField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Guid AgencyUser_Id {
            get {
                return this.AgencyUser_IdField;
            }
            set {
                if ((this.AgencyUser_IdField.Equals(value) != true)) {
                    this.AgencyUser_IdField = value;
                    this.RaisePropertyChanged("AgencyUser_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string AgencyUserEmailAddress {
            get {
                return this.AgencyUserEmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyUserEmailAddressField, value) != true)) {
                    this.AgencyUserEmailAddressField = value;
                    this.RaisePropertyChanged("AgencyUserEmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Nullable<int> AutoPolicyId {
            get {
                return this.AutoPolicyIdField;
            }
            set {
                if ((this.AutoPolicyIdField.Equals(value) != true)) {
                    this.AutoPolicyIdField = value;
                    this.RaisePropertyChanged("AutoPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime Expiration {
            get {
                return this.ExpirationField;
            }
            set {
                if ((this.ExpirationField.Equals(value) != true)) {
                    this.ExpirationField = value;
                    this.RaisePropertyChanged("Expiration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int LeadId {
            get {
                return this.LeadIdField;
            }
            set {
                if ((this.LeadIdField.Equals(value) != true)) {
                    this.LeadIdField = value;
                    this.RaisePropertyChanged("LeadId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public System.Nullable<System.DateTime> OrderedDate {
            get {
                return this.OrderedDateField;
            }
            set {
                if ((this.OrderedDateField.Equals(value) != true)) {
                    this.OrderedDateField = value;
                    this.RaisePropertyChanged("OrderedDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string Product {
            get {
                return this.ProductField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductField, value) != true)) {
                    this.ProductField = value;
                    this.RaisePropertyChanged("Product");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public string QRUserEmailAddress {
            get {
                return this.QRUserEmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.QRUserEmailAddressField, value) != true)) {
                    this.QRUserEmailAddressField = value;
                    this.RaisePropertyChanged("QRUserEmailAddress");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LexisNexisResponse", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    [System.SerializableAttribute()]
    public partial class LexisNexisResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aDamageToOthersViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aDrivingRelatedViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aDrivingWhileLicenseWasBorkedViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aDUIViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aRecklessViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> _aSelectedCountiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSREF23ViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSE_GENERAL_ARSONViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSE_MOTORING_TRAFFICViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSLDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSLHField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSLPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> _aStateCheckedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aTheftViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aTrafficViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> _aVIOLENT_CONTROLLEDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _argSortChoiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _argStateChoiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> _argUseStateOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccidentCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AccidentPointsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool bFullReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CitationCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ConvictionCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DaysOpenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEMERITSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DESTRUCTIVE_PROPERTYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DL_DATEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DL_STATEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DL_STATUSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DL_YEARSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DRUGSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FELONYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FlagsIndField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<D2D_HIT_SEGMENT> HitRecordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IMMORALITYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lblQueryTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lblResponseTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MEMO_FIELDSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MilisecondsToCompDLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MISCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.EllaNia.LexisNexisRequest RequestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RESTRICTIONSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool returnRawDataFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool returnSpecialStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SORTInstructionField;
        
        private string SRVInstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string State_SummaryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SUSPENSIONSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LexisNexisResponse.TranStatEnum TransactionStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string txtRequestTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsedDailyCountyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleViolationPointsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WHOLE_RESPONSE WholeReponseField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aDamageToOthersViolations {
            get {
                return this._aDamageToOthersViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aDamageToOthersViolationsField, value) != true)) {
                    this._aDamageToOthersViolationsField = value;
                    this.RaisePropertyChanged("_aDamageToOthersViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aDrivingRelatedViolations {
            get {
                return this._aDrivingRelatedViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aDrivingRelatedViolationsField, value) != true)) {
                    this._aDrivingRelatedViolationsField = value;
                    this.RaisePropertyChanged("_aDrivingRelatedViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aDrivingWhileLicenseWasBorkedViolations {
            get {
                return this._aDrivingWhileLicenseWasBorkedViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aDrivingWhileLicenseWasBorkedViolationsField, value) != true)) {
                    this._aDrivingWhileLicenseWasBorkedViolationsField = value;
                    this.RaisePropertyChanged("_aDrivingWhileLicenseWasBorkedViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aDUIViolations {
            get {
                return this._aDUIViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aDUIViolationsField, value) != true)) {
                    this._aDUIViolationsField = value;
                    this.RaisePropertyChanged("_aDUIViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aRecklessViolations {
            get {
                return this._aRecklessViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aRecklessViolationsField, value) != true)) {
                    this._aRecklessViolationsField = value;
                    this.RaisePropertyChanged("_aRecklessViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public System.Collections.Generic.List<string> _aSelectedCounties {
            get {
                return this._aSelectedCountiesField;
            }
            set {
                if ((object.ReferenceEquals(this._aSelectedCountiesField, value) != true)) {
                    this._aSelectedCountiesField = value;
                    this.RaisePropertyChanged("_aSelectedCounties");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSREF23Violations {
            get {
                return this._aSREF23ViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aSREF23ViolationsField, value) != true)) {
                    this._aSREF23ViolationsField = value;
                    this.RaisePropertyChanged("_aSREF23Violations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSE_GENERAL_ARSONViolations {
            get {
                return this._aSE_GENERAL_ARSONViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aSE_GENERAL_ARSONViolationsField, value) != true)) {
                    this._aSE_GENERAL_ARSONViolationsField = value;
                    this.RaisePropertyChanged("_aSE_GENERAL_ARSONViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSE_MOTORING_TRAFFICViolations {
            get {
                return this._aSE_MOTORING_TRAFFICViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aSE_MOTORING_TRAFFICViolationsField, value) != true)) {
                    this._aSE_MOTORING_TRAFFICViolationsField = value;
                    this.RaisePropertyChanged("_aSE_MOTORING_TRAFFICViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSLD {
            get {
                return this._aSLDField;
            }
            set {
                if ((object.ReferenceEquals(this._aSLDField, value) != true)) {
                    this._aSLDField = value;
                    this.RaisePropertyChanged("_aSLD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSLH {
            get {
                return this._aSLHField;
            }
            set {
                if ((object.ReferenceEquals(this._aSLHField, value) != true)) {
                    this._aSLHField = value;
                    this.RaisePropertyChanged("_aSLH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aSLP {
            get {
                return this._aSLPField;
            }
            set {
                if ((object.ReferenceEquals(this._aSLPField, value) != true)) {
                    this._aSLPField = value;
                    this.RaisePropertyChanged("_aSLP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public System.Collections.Generic.List<string> _aStateChecked {
            get {
                return this._aStateCheckedField;
            }
            set {
                if ((object.ReferenceEquals(this._aStateCheckedField, value) != true)) {
                    this._aStateCheckedField = value;
                    this.RaisePropertyChanged("_aStateChecked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aTheftViolations {
            get {
                return this._aTheftViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aTheftViolationsField, value) != true)) {
                    this._aTheftViolationsField = value;
                    this.RaisePropertyChanged("_aTheftViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aTrafficViolations {
            get {
                return this._aTrafficViolationsField;
            }
            set {
                if ((object.ReferenceEquals(this._aTrafficViolationsField, value) != true)) {
                    this._aTrafficViolationsField = value;
                    this.RaisePropertyChanged("_aTrafficViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> _aVIOLENT_CONTROLLED {
            get {
                return this._aVIOLENT_CONTROLLEDField;
            }
            set {
                if ((object.ReferenceEquals(this._aVIOLENT_CONTROLLEDField, value) != true)) {
                    this._aVIOLENT_CONTROLLEDField = value;
                    this.RaisePropertyChanged("_aVIOLENT_CONTROLLED");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public string _argSortChoice {
            get {
                return this._argSortChoiceField;
            }
            set {
                if ((object.ReferenceEquals(this._argSortChoiceField, value) != true)) {
                    this._argSortChoiceField = value;
                    this.RaisePropertyChanged("_argSortChoice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public string _argStateChoice {
            get {
                return this._argStateChoiceField;
            }
            set {
                if ((object.ReferenceEquals(this._argStateChoiceField, value) != true)) {
                    this._argStateChoiceField = value;
                    this.RaisePropertyChanged("_argStateChoice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public System.Nullable<bool> _argUseStateOnly {
            get {
                return this._argUseStateOnlyField;
            }
            set {
                if ((this._argUseStateOnlyField.Equals(value) != true)) {
                    this._argUseStateOnlyField = value;
                    this.RaisePropertyChanged("_argUseStateOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public int AccidentCount {
            get {
                return this.AccidentCountField;
            }
            set {
                if ((this.AccidentCountField.Equals(value) != true)) {
                    this.AccidentCountField = value;
                    this.RaisePropertyChanged("AccidentCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public int AccidentPoints {
            get {
                return this.AccidentPointsField;
            }
            set {
                if ((this.AccidentPointsField.Equals(value) != true)) {
                    this.AccidentPointsField = value;
                    this.RaisePropertyChanged("AccidentPoints");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public bool bFullReport {
            get {
                return this.bFullReportField;
            }
            set {
                if ((this.bFullReportField.Equals(value) != true)) {
                    this.bFullReportField = value;
                    this.RaisePropertyChanged("bFullReport");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
        public int CitationCount {
            get {
                return this.CitationCountField;
            }
            set {
                if ((this.CitationCountField.Equals(value) != true)) {
                    this.CitationCountField = value;
                    this.RaisePropertyChanged("CitationCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=23)]
        public int ConvictionCount {
            get {
                return this.ConvictionCountField;
            }
            set {
                if ((this.ConvictionCountField.Equals(value) != true)) {
                    this.ConvictionCountField = value;
                    this.RaisePropertyChanged("ConvictionCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=24)]
        public string CountyUsed {
            get {
                return this.CountyUsedField;
            }
            set {
                if ((object.ReferenceEquals(this.CountyUsedField, value) != true)) {
                    this.CountyUsedField = value;
                    this.RaisePropertyChanged("CountyUsed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=25)]
        public System.Nullable<int> DaysOpen {
            get {
                return this.DaysOpenField;
            }
            set {
                if ((this.DaysOpenField.Equals(value) != true)) {
                    this.DaysOpenField = value;
                    this.RaisePropertyChanged("DaysOpen");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=26)]
        public string DEMERITS {
            get {
                return this.DEMERITSField;
            }
            set {
                if ((object.ReferenceEquals(this.DEMERITSField, value) != true)) {
                    this.DEMERITSField = value;
                    this.RaisePropertyChanged("DEMERITS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=27)]
        public string DESTRUCTIVE_PROPERTY {
            get {
                return this.DESTRUCTIVE_PROPERTYField;
            }
            set {
                if ((object.ReferenceEquals(this.DESTRUCTIVE_PROPERTYField, value) != true)) {
                    this.DESTRUCTIVE_PROPERTYField = value;
                    this.RaisePropertyChanged("DESTRUCTIVE_PROPERTY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=28)]
        public string DL_DATE {
            get {
                return this.DL_DATEField;
            }
            set {
                if ((object.ReferenceEquals(this.DL_DATEField, value) != true)) {
                    this.DL_DATEField = value;
                    this.RaisePropertyChanged("DL_DATE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=29)]
        public string DL_STATE {
            get {
                return this.DL_STATEField;
            }
            set {
                if ((object.ReferenceEquals(this.DL_STATEField, value) != true)) {
                    this.DL_STATEField = value;
                    this.RaisePropertyChanged("DL_STATE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=30)]
        public string DL_STATUS {
            get {
                return this.DL_STATUSField;
            }
            set {
                if ((object.ReferenceEquals(this.DL_STATUSField, value) != true)) {
                    this.DL_STATUSField = value;
                    this.RaisePropertyChanged("DL_STATUS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=31)]
        public int DL_YEARS {
            get {
                return this.DL_YEARSField;
            }
            set {
                if ((this.DL_YEARSField.Equals(value) != true)) {
                    this.DL_YEARSField = value;
                    this.RaisePropertyChanged("DL_YEARS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=32)]
        public string DRUGS {
            get {
                return this.DRUGSField;
            }
            set {
                if ((object.ReferenceEquals(this.DRUGSField, value) != true)) {
                    this.DRUGSField = value;
                    this.RaisePropertyChanged("DRUGS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=33)]
        public string FELONY {
            get {
                return this.FELONYField;
            }
            set {
                if ((object.ReferenceEquals(this.FELONYField, value) != true)) {
                    this.FELONYField = value;
                    this.RaisePropertyChanged("FELONY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=34)]
        public int FlagsInd {
            get {
                return this.FlagsIndField;
            }
            set {
                if ((this.FlagsIndField.Equals(value) != true)) {
                    this.FlagsIndField = value;
                    this.RaisePropertyChanged("FlagsInd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=35)]
        public System.Collections.Generic.List<D2D_HIT_SEGMENT> HitRecords {
            get {
                return this.HitRecordsField;
            }
            set {
                if ((object.ReferenceEquals(this.HitRecordsField, value) != true)) {
                    this.HitRecordsField = value;
                    this.RaisePropertyChanged("HitRecords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=36)]
        public string IMMORALITY {
            get {
                return this.IMMORALITYField;
            }
            set {
                if ((object.ReferenceEquals(this.IMMORALITYField, value) != true)) {
                    this.IMMORALITYField = value;
                    this.RaisePropertyChanged("IMMORALITY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=37)]
        public string lblQueryTime {
            get {
                return this.lblQueryTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.lblQueryTimeField, value) != true)) {
                    this.lblQueryTimeField = value;
                    this.RaisePropertyChanged("lblQueryTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=38)]
        public string lblResponseText {
            get {
                return this.lblResponseTextField;
            }
            set {
                if ((object.ReferenceEquals(this.lblResponseTextField, value) != true)) {
                    this.lblResponseTextField = value;
                    this.RaisePropertyChanged("lblResponseText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=39)]
        public string MEMO_FIELDS {
            get {
                return this.MEMO_FIELDSField;
            }
            set {
                if ((object.ReferenceEquals(this.MEMO_FIELDSField, value) != true)) {
                    this.MEMO_FIELDSField = value;
                    this.RaisePropertyChanged("MEMO_FIELDS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=40)]
        public long MilisecondsToCompDL {
            get {
                return this.MilisecondsToCompDLField;
            }
            set {
                if ((this.MilisecondsToCompDLField.Equals(value) != true)) {
                    this.MilisecondsToCompDLField = value;
                    this.RaisePropertyChanged("MilisecondsToCompDL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=41)]
        public string MISC {
            get {
                return this.MISCField;
            }
            set {
                if ((object.ReferenceEquals(this.MISCField, value) != true)) {
                    this.MISCField = value;
                    this.RaisePropertyChanged("MISC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=42)]
        public CyviRix.EllaNia.LexisNexisRequest Request {
            get {
                return this.RequestField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestField, value) != true)) {
                    this.RequestField = value;
                    this.RaisePropertyChanged("Request");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=43)]
        public string RESTRICTIONS {
            get {
                return this.RESTRICTIONSField;
            }
            set {
                if ((object.ReferenceEquals(this.RESTRICTIONSField, value) != true)) {
                    this.RESTRICTIONSField = value;
                    this.RaisePropertyChanged("RESTRICTIONS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=44)]
        public bool returnRawDataFlag {
            get {
                return this.returnRawDataFlagField;
            }
            set {
                if ((this.returnRawDataFlagField.Equals(value) != true)) {
                    this.returnRawDataFlagField = value;
                    this.RaisePropertyChanged("returnRawDataFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=45)]
        public bool returnSpecialStatus {
            get {
                return this.returnSpecialStatusField;
            }
            set {
                if ((this.returnSpecialStatusField.Equals(value) != true)) {
                    this.returnSpecialStatusField = value;
                    this.RaisePropertyChanged("returnSpecialStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=46)]
        public string SORTInstruction {
            get {
                return this.SORTInstructionField;
            }
            set {
                if ((object.ReferenceEquals(this.SORTInstructionField, value) != true)) {
                    this.SORTInstructionField = value;
                    this.RaisePropertyChanged("SORTInstruction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=47)]
        public string SRVInstruction {
            get {
                return this.SRVInstructionField;
            }
            set {
                if ((object.ReferenceEquals(this.SRVInstructionField, value) != true)) {
                    this.SRVInstructionField = value;
                    this.RaisePropertyChanged("SRVInstruction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=48)]
        public string State_Summary {
            get {
                return this.State_SummaryField;
            }
            set {
                if ((object.ReferenceEquals(this.State_SummaryField, value) != true)) {
                    this.State_SummaryField = value;
                    this.RaisePropertyChanged("State_Summary");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=49)]
        public int SUSPENSIONS {
            get {
                return this.SUSPENSIONSField;
            }
            set {
                if ((this.SUSPENSIONSField.Equals(value) != true)) {
                    this.SUSPENSIONSField = value;
                    this.RaisePropertyChanged("SUSPENSIONS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=50)]
        public LexisNexisResponse.TranStatEnum TransactionStatus {
            get {
                return this.TransactionStatusField;
            }
            set {
                if ((this.TransactionStatusField.Equals(value) != true)) {
                    this.TransactionStatusField = value;
                    this.RaisePropertyChanged("TransactionStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=51)]
        public string txtRequestTime {
            get {
                return this.txtRequestTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.txtRequestTimeField, value) != true)) {
                    this.txtRequestTimeField = value;
                    this.RaisePropertyChanged("txtRequestTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=52)]
        public bool UsedDailyCounty {
            get {
                return this.UsedDailyCountyField;
            }
            set {
                if ((this.UsedDailyCountyField.Equals(value) != true)) {
                    this.UsedDailyCountyField = value;
                    this.RaisePropertyChanged("UsedDailyCounty");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=53)]
        public int VehicleViolationPoints {
            get {
                return this.VehicleViolationPointsField;
            }
            set {
                if ((this.VehicleViolationPointsField.Equals(value) != true)) {
                    this.VehicleViolationPointsField = value;
                    this.RaisePropertyChanged("VehicleViolationPoints");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=54)]
        public WHOLE_RESPONSE WholeReponse {
            get {
                return this.WholeReponseField;
            }
            set {
                if ((object.ReferenceEquals(this.WholeReponseField, value) != true)) {
                    this.WholeReponseField = value;
                    this.RaisePropertyChanged("WholeReponse");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public partial class LexisNexisResponse {

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="LexisNexisResponse+TranStatEnum", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
        public enum TranStatEnum : int {

            [System.Runtime.Serialization.EnumMember()]
            success = 0,

            [System.Runtime.Serialization.EnumMember()]
            BadId = 1,

            [System.Runtime.Serialization.EnumMember()]
            NoMatch = 2,

            [System.Runtime.Serialization.EnumMember()]
            FileNotSetup = 3,

            [System.Runtime.Serialization.EnumMember()]
            ActiveProcess = 4,

            [System.Runtime.Serialization.EnumMember()]
            NoID = 5,

            [System.Runtime.Serialization.EnumMember()]
            TimedOut = 6,

            [System.Runtime.Serialization.EnumMember()]
            NoInstructions = 7,

            [System.Runtime.Serialization.EnumMember()]
            BadInstructions = 8,

            [System.Runtime.Serialization.EnumMember()]
            NoCommandLine = 9,

            [System.Runtime.Serialization.EnumMember()]
            Reject = 10,

            [System.Runtime.Serialization.EnumMember()]
            InBackground = 11,

            [System.Runtime.Serialization.EnumMember()]
            DataIn = 12,

            [System.Runtime.Serialization.EnumMember()]
            BadParam = 970,

            [System.Runtime.Serialization.EnumMember()]
            BadTranType = 971,
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="LexisNexisResponse+transstatEnum", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
        public enum transstatEnum : int {

            [System.Runtime.Serialization.EnumMember()]
            success = 0,

            [System.Runtime.Serialization.EnumMember()]
            BadId = 1,

            [System.Runtime.Serialization.EnumMember()]
            NoMatch = 2,

            [System.Runtime.Serialization.EnumMember()]
            FileNotSetup = 3,

            [System.Runtime.Serialization.EnumMember()]
            ActiveProcess = 4,

            [System.Runtime.Serialization.EnumMember()]
            NoID = 5,

            [System.Runtime.Serialization.EnumMember()]
            TimedOut = 6,

            [System.Runtime.Serialization.EnumMember()]
            NoInstructions = 7,

            [System.Runtime.Serialization.EnumMember()]
            BadInstructions = 8,

            [System.Runtime.Serialization.EnumMember()]
            NoCommandLine = 9,

            [System.Runtime.Serialization.EnumMember()]
            Reject = 10,

            [System.Runtime.Serialization.EnumMember()]
            InBackground = 11,

            [System.Runtime.Serialization.EnumMember()]
            DataIn = 12,

            [System.Runtime.Serialization.EnumMember()]
            BadParam = 970,

            [System.Runtime.Serialization.EnumMember()]
            BadTranType = 971,
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SecureClientClient : System.ServiceModel.ClientBase<ISecureClient>, ISecureClient {
        
        public SecureClientClient() {
        }
        
        public SecureClientClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SecureClientClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecureClientClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SecureClientClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool VerifyAdminPassword(string qrId, string Password) {
            return base.Channel.VerifyAdminPassword(qrId, Password);
        }
        
        public System.Threading.Tasks.Task<bool> VerifyAdminPasswordAsync(string qrId, string Password) {
            return base.Channel.VerifyAdminPasswordAsync(qrId, Password);
        }
        
        public void QuickPropertyUpdate(string dbName, string ColumnName, string Value, int PropertyId) {
            base.Channel.QuickPropertyUpdate(dbName, ColumnName, Value, PropertyId);
        }
        
        public System.Threading.Tasks.Task QuickPropertyUpdateAsync(string dbName, string ColumnName, string Value, int PropertyId) {
            return base.Channel.QuickPropertyUpdateAsync(dbName, ColumnName, Value, PropertyId);
        }
        
        public string GetAllQuotesByDateRange(string dbName, string StartDate, string EndDate) {
            return base.Channel.GetAllQuotesByDateRange(dbName, StartDate, EndDate);
        }
        
        public System.Threading.Tasks.Task<string> GetAllQuotesByDateRangeAsync(string dbName, string StartDate, string EndDate) {
            return base.Channel.GetAllQuotesByDateRangeAsync(dbName, StartDate, EndDate);
        }
        
        public string GetCountyByZip(string Zip) {
            return base.Channel.GetCountyByZip(Zip);
        }
        
        public System.Threading.Tasks.Task<string> GetCountyByZipAsync(string Zip) {
            return base.Channel.GetCountyByZipAsync(Zip);
        }
        
        public string GetStateCounties(string State) {
            return base.Channel.GetStateCounties(State);
        }
        
        public System.Threading.Tasks.Task<string> GetStateCountiesAsync(string State) {
            return base.Channel.GetStateCountiesAsync(State);
        }
        
        public string GetStateCities(string State) {
            return base.Channel.GetStateCities(State);
        }
        
        public System.Threading.Tasks.Task<string> GetStateCitiesAsync(string State) {
            return base.Channel.GetStateCitiesAsync(State);
        }
        
        public bool LexisNexisEnabled(string agencyUniqueId) {
            return base.Channel.LexisNexisEnabled(agencyUniqueId);
        }
        
        public System.Threading.Tasks.Task<bool> LexisNexisEnabledAsync(string agencyUniqueId) {
            return base.Channel.LexisNexisEnabledAsync(agencyUniqueId);
        }
        
        public int SaveQItem(string dbName, string QSites, string ClientId, string UserId) {
            return base.Channel.SaveQItem(dbName, QSites, ClientId, UserId);
        }
        
        public System.Threading.Tasks.Task<int> SaveQItemAsync(string dbName, string QSites, string ClientId, string UserId) {
            return base.Channel.SaveQItemAsync(dbName, QSites, ClientId, UserId);
        }
        
        public void RemoveFromQueue(string dbName, string UserId, string LeadId) {
            base.Channel.RemoveFromQueue(dbName, UserId, LeadId);
        }
        
        public System.Threading.Tasks.Task RemoveFromQueueAsync(string dbName, string UserId, string LeadId) {
            return base.Channel.RemoveFromQueueAsync(dbName, UserId, LeadId);
        }
        
        public void SetQueueStatus(string dbName, string UserId, string LeadId) {
            base.Channel.SetQueueStatus(dbName, UserId, LeadId);
        }
        
        public System.Threading.Tasks.Task SetQueueStatusAsync(string dbName, string UserId, string LeadId) {
            return base.Channel.SetQueueStatusAsync(dbName, UserId, LeadId);
        }
        
        public string GetQSitesList(string dbName, string UserId, string LeadId) {
            return base.Channel.GetQSitesList(dbName, UserId, LeadId);
        }
        
        public System.Threading.Tasks.Task<string> GetQSitesListAsync(string dbName, string UserId, string LeadId) {
            return base.Channel.GetQSitesListAsync(dbName, UserId, LeadId);
        }
        
        public int SaveAutoQItem(string dbName, string QSites, string ClientId, string UserId) {
            return base.Channel.SaveAutoQItem(dbName, QSites, ClientId, UserId);
        }
        
        public System.Threading.Tasks.Task<int> SaveAutoQItemAsync(string dbName, string QSites, string ClientId, string UserId) {
            return base.Channel.SaveAutoQItemAsync(dbName, QSites, ClientId, UserId);
        }
        
        public void RemoveAutoFromQueue(string dbName, string UserId, string LeadId) {
            base.Channel.RemoveAutoFromQueue(dbName, UserId, LeadId);
        }
        
        public System.Threading.Tasks.Task RemoveAutoFromQueueAsync(string dbName, string UserId, string LeadId) {
            return base.Channel.RemoveAutoFromQueueAsync(dbName, UserId, LeadId);
        }
        
        public void SetAutoQueueStatus(string dbName, string UserId, string LeadId) {
            base.Channel.SetAutoQueueStatus(dbName, UserId, LeadId);
        }
        
        public System.Threading.Tasks.Task SetAutoQueueStatusAsync(string dbName, string UserId, string LeadId) {
            return base.Channel.SetAutoQueueStatusAsync(dbName, UserId, LeadId);
        }
        
        public string GetAutoQSitesList(string dbName, string UserId, string LeadId) {
            return base.Channel.GetAutoQSitesList(dbName, UserId, LeadId);
        }
        
        public System.Threading.Tasks.Task<string> GetAutoQSitesListAsync(string dbName, string UserId, string LeadId) {
            return base.Channel.GetAutoQSitesListAsync(dbName, UserId, LeadId);
        }
        
        public string GetAutoQItems(string dbName, string user) {
            return base.Channel.GetAutoQItems(dbName, user);
        }
        
        public System.Threading.Tasks.Task<string> GetAutoQItemsAsync(string dbName, string user) {
            return base.Channel.GetAutoQItemsAsync(dbName, user);
        }
        
        public string GetAutoPolicy(string dbName, int leadId) {
            return base.Channel.GetAutoPolicy(dbName, leadId);
        }
        
        public System.Threading.Tasks.Task<string> GetAutoPolicyAsync(string dbName, int leadId) {
            return base.Channel.GetAutoPolicyAsync(dbName, leadId);
        }
        
        public string GetMyHandsFreeItems(string oString) {
            return base.Channel.GetMyHandsFreeItems(oString);
        }
        
        public System.Threading.Tasks.Task<string> GetMyHandsFreeItemsAsync(string oString) {
            return base.Channel.GetMyHandsFreeItemsAsync(oString);
        }
        
        public string GetResultTypes(string oString, bool OnlyMine) {
            return base.Channel.GetResultTypes(oString, OnlyMine);
        }
        
        public System.Threading.Tasks.Task<string> GetResultTypesAsync(string oString, bool OnlyMine) {
            return base.Channel.GetResultTypesAsync(oString, OnlyMine);
        }
        
        public string GetHandsFreeTreeResults(string oString, string QueryType, bool OnlyMine) {
            return base.Channel.GetHandsFreeTreeResults(oString, QueryType, OnlyMine);
        }
        
        public System.Threading.Tasks.Task<string> GetHandsFreeTreeResultsAsync(string oString, string QueryType, bool OnlyMine) {
            return base.Channel.GetHandsFreeTreeResultsAsync(oString, QueryType, OnlyMine);
        }
        
        public void SaveHandsFreeTreeView(string oString, string dbName, string UserId) {
            base.Channel.SaveHandsFreeTreeView(oString, dbName, UserId);
        }
        
        public System.Threading.Tasks.Task SaveHandsFreeTreeViewAsync(string oString, string dbName, string UserId) {
            return base.Channel.SaveHandsFreeTreeViewAsync(oString, dbName, UserId);
        }
        
        public void SaveToHandsFreeResultsTree(string dbName, string oString) {
            base.Channel.SaveToHandsFreeResultsTree(dbName, oString);
        }
        
        public System.Threading.Tasks.Task SaveToHandsFreeResultsTreeAsync(string dbName, string oString) {
            return base.Channel.SaveToHandsFreeResultsTreeAsync(dbName, oString);
        }
        
        public void HandsFreeTreeDeleteById(string dbName, string Id) {
            base.Channel.HandsFreeTreeDeleteById(dbName, Id);
        }
        
        public System.Threading.Tasks.Task HandsFreeTreeDeleteByIdAsync(string dbName, string Id) {
            return base.Channel.HandsFreeTreeDeleteByIdAsync(dbName, Id);
        }
        
        public int ImportedLeadExistsInDatabase(string dbName, string AgencyIQLeadID) {
            return base.Channel.ImportedLeadExistsInDatabase(dbName, AgencyIQLeadID);
        }
        
        public System.Threading.Tasks.Task<int> ImportedLeadExistsInDatabaseAsync(string dbName, string AgencyIQLeadID) {
            return base.Channel.ImportedLeadExistsInDatabaseAsync(dbName, AgencyIQLeadID);
        }
        
        public int AddDriver(string dbName, string sDriver) {
            return base.Channel.AddDriver(dbName, sDriver);
        }
        
        public System.Threading.Tasks.Task<int> AddDriverAsync(string dbName, string sDriver) {
            return base.Channel.AddDriverAsync(dbName, sDriver);
        }
        
        public int AddDriver_XML(string dbName, string sDriver) {
            return base.Channel.AddDriver_XML(dbName, sDriver);
        }
        
        public System.Threading.Tasks.Task<int> AddDriver_XMLAsync(string dbName, string sDriver) {
            return base.Channel.AddDriver_XMLAsync(dbName, sDriver);
        }
        
        public int UpdateDriver(string dbName, string sDriver) {
            return base.Channel.UpdateDriver(dbName, sDriver);
        }
        
        public System.Threading.Tasks.Task<int> UpdateDriverAsync(string dbName, string sDriver) {
            return base.Channel.UpdateDriverAsync(dbName, sDriver);
        }
        
        public int UpdateDriver_XML(string dbName, string sDriver) {
            return base.Channel.UpdateDriver_XML(dbName, sDriver);
        }
        
        public System.Threading.Tasks.Task<int> UpdateDriver_XMLAsync(string dbName, string sDriver) {
            return base.Channel.UpdateDriver_XMLAsync(dbName, sDriver);
        }
        
        public void DriverMarkAsDeleted(string dbName, string sdriver) {
            base.Channel.DriverMarkAsDeleted(dbName, sdriver);
        }
        
        public System.Threading.Tasks.Task DriverMarkAsDeletedAsync(string dbName, string sdriver) {
            return base.Channel.DriverMarkAsDeletedAsync(dbName, sdriver);
        }
        
        public void DriverMarkAsDeleted_XML(string dbName, string sdriver) {
            base.Channel.DriverMarkAsDeleted_XML(dbName, sdriver);
        }
        
        public System.Threading.Tasks.Task DriverMarkAsDeleted_XMLAsync(string dbName, string sdriver) {
            return base.Channel.DriverMarkAsDeleted_XMLAsync(dbName, sdriver);
        }
        
        public int SaveDriverViolation(string dbName, string sDV) {
            return base.Channel.SaveDriverViolation(dbName, sDV);
        }
        
        public System.Threading.Tasks.Task<int> SaveDriverViolationAsync(string dbName, string sDV) {
            return base.Channel.SaveDriverViolationAsync(dbName, sDV);
        }
        
        public int SaveDriverViolation_XML(string dbName, string sDV) {
            return base.Channel.SaveDriverViolation_XML(dbName, sDV);
        }
        
        public System.Threading.Tasks.Task<int> SaveDriverViolation_XMLAsync(string dbName, string sDV) {
            return base.Channel.SaveDriverViolation_XMLAsync(dbName, sDV);
        }
        
        public string GetDriverViolations(string dbName, int DriverId) {
            return base.Channel.GetDriverViolations(dbName, DriverId);
        }
        
        public System.Threading.Tasks.Task<string> GetDriverViolationsAsync(string dbName, int DriverId) {
            return base.Channel.GetDriverViolationsAsync(dbName, DriverId);
        }
        
        public System.Collections.Generic.List<DriverViolation> GetDriverViolations_List(string dbName, int DriverId) {
            return base.Channel.GetDriverViolations_List(dbName, DriverId);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<DriverViolation>> GetDriverViolations_ListAsync(string dbName, int DriverId) {
            return base.Channel.GetDriverViolations_ListAsync(dbName, DriverId);
        }
        
        public string GetDrivers(string dbName, int autoPolicyId) {
            return base.Channel.GetDrivers(dbName, autoPolicyId);
        }
        
        public System.Threading.Tasks.Task<string> GetDriversAsync(string dbName, int autoPolicyId) {
            return base.Channel.GetDriversAsync(dbName, autoPolicyId);
        }
        
        public void WriteToErrorLog(string Application, string Method, string Message) {
            base.Channel.WriteToErrorLog(Application, Method, Message);
        }
        
        public System.Threading.Tasks.Task WriteToErrorLogAsync(string Application, string Method, string Message) {
            return base.Channel.WriteToErrorLogAsync(Application, Method, Message);
        }
        
        public string SubmitToEdisonFlPeninsula(string xmlString, string URL) {
            return base.Channel.SubmitToEdisonFlPeninsula(xmlString, URL);
        }
        
        public System.Threading.Tasks.Task<string> SubmitToEdisonFlPeninsulaAsync(string xmlString, string URL) {
            return base.Channel.SubmitToEdisonFlPeninsulaAsync(xmlString, URL);
        }
        
        public int RegisterVirtualBot(string sQbot) {
            return base.Channel.RegisterVirtualBot(sQbot);
        }
        
        public System.Threading.Tasks.Task<int> RegisterVirtualBotAsync(string sQbot) {
            return base.Channel.RegisterVirtualBotAsync(sQbot);
        }
        
        public int UnregisterVirtualBot(string sQbot) {
            return base.Channel.UnregisterVirtualBot(sQbot);
        }
        
        public System.Threading.Tasks.Task<int> UnregisterVirtualBotAsync(string sQbot) {
            return base.Channel.UnregisterVirtualBotAsync(sQbot);
        }
        
        public string GetPropertyPermitWebSiteURL(string State, string County, string City, string ZipCode) {
            return base.Channel.GetPropertyPermitWebSiteURL(State, County, City, ZipCode);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyPermitWebSiteURLAsync(string State, string County, string City, string ZipCode) {
            return base.Channel.GetPropertyPermitWebSiteURLAsync(State, County, City, ZipCode);
        }
        
        public int GetLastOnboardingMessageNumber(int agencyId, int userId) {
            return base.Channel.GetLastOnboardingMessageNumber(agencyId, userId);
        }
        
        public System.Threading.Tasks.Task<int> GetLastOnboardingMessageNumberAsync(int agencyId, int userId) {
            return base.Channel.GetLastOnboardingMessageNumberAsync(agencyId, userId);
        }
        
        public string GetZohoEmail(string qrEmail) {
            return base.Channel.GetZohoEmail(qrEmail);
        }
        
        public System.Threading.Tasks.Task<string> GetZohoEmailAsync(string qrEmail) {
            return base.Channel.GetZohoEmailAsync(qrEmail);
        }
        
        public string LexisNexisDriverAndAutoLookUp(string lexisNexisRequest) {
            return base.Channel.LexisNexisDriverAndAutoLookUp(lexisNexisRequest);
        }
        
        public System.Threading.Tasks.Task<string> LexisNexisDriverAndAutoLookUpAsync(string lexisNexisRequest) {
            return base.Channel.LexisNexisDriverAndAutoLookUpAsync(lexisNexisRequest);
        }
        
        public string GetLastLexisNexisDriverAndAutoLookup(string lexisNexisRequest) {
            return base.Channel.GetLastLexisNexisDriverAndAutoLookup(lexisNexisRequest);
        }
        
        public System.Threading.Tasks.Task<string> GetLastLexisNexisDriverAndAutoLookupAsync(string lexisNexisRequest) {
            return base.Channel.GetLastLexisNexisDriverAndAutoLookupAsync(lexisNexisRequest);
        }
        
        public string GetBestPremium(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, System.TimeSpan timeSpan) {
            return base.Channel.GetBestPremium(agencyIdentifier, leadId, lineOfBusiness, timeSpan);
        }
        
        public System.Threading.Tasks.Task<string> GetBestPremiumAsync(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, System.TimeSpan timeSpan) {
            return base.Channel.GetBestPremiumAsync(agencyIdentifier, leadId, lineOfBusiness, timeSpan);
        }
        
        public string GetBestPropertyQuote(string agencyIdentifier, int leadId, System.TimeSpan timeSpan) {
            return base.Channel.GetBestPropertyQuote(agencyIdentifier, leadId, timeSpan);
        }
        
        public System.Threading.Tasks.Task<string> GetBestPropertyQuoteAsync(string agencyIdentifier, int leadId, System.TimeSpan timeSpan) {
            return base.Channel.GetBestPropertyQuoteAsync(agencyIdentifier, leadId, timeSpan);
        }
        
        public string GetBestAutoQuote(string agencyIdentifier, int leadId, System.TimeSpan timeSpan) {
            return base.Channel.GetBestAutoQuote(agencyIdentifier, leadId, timeSpan);
        }
        
        public System.Threading.Tasks.Task<string> GetBestAutoQuoteAsync(string agencyIdentifier, int leadId, System.TimeSpan timeSpan) {
            return base.Channel.GetBestAutoQuoteAsync(agencyIdentifier, leadId, timeSpan);
        }
        
        public string GetBestFloodQuote(string agencyIdentifier, int leadId, System.TimeSpan timeSpan) {
            return base.Channel.GetBestFloodQuote(agencyIdentifier, leadId, timeSpan);
        }
        
        public System.Threading.Tasks.Task<string> GetBestFloodQuoteAsync(string agencyIdentifier, int leadId, System.TimeSpan timeSpan) {
            return base.Channel.GetBestFloodQuoteAsync(agencyIdentifier, leadId, timeSpan);
        }
        
        public void DeleteFloodQuotesByPropertyId(string agency_Id, int propertyId) {
            base.Channel.DeleteFloodQuotesByPropertyId(agency_Id, propertyId);
        }
        
        public System.Threading.Tasks.Task DeleteFloodQuotesByPropertyIdAsync(string agency_Id, int propertyId) {
            return base.Channel.DeleteFloodQuotesByPropertyIdAsync(agency_Id, propertyId);
        }
        
        public void RestoreFloodQuotesByPropertyId(string agency_Id, int propertyId) {
            base.Channel.RestoreFloodQuotesByPropertyId(agency_Id, propertyId);
        }
        
        public System.Threading.Tasks.Task RestoreFloodQuotesByPropertyIdAsync(string agency_Id, int propertyId) {
            return base.Channel.RestoreFloodQuotesByPropertyIdAsync(agency_Id, propertyId);
        }
        
        public string GetBestFloodQuoteByPropertyId(string agency_Id, int propertyId, System.TimeSpan timeSpan) {
            return base.Channel.GetBestFloodQuoteByPropertyId(agency_Id, propertyId, timeSpan);
        }
        
        public System.Threading.Tasks.Task<string> GetBestFloodQuoteByPropertyIdAsync(string agency_Id, int propertyId, System.TimeSpan timeSpan) {
            return base.Channel.GetBestFloodQuoteByPropertyIdAsync(agency_Id, propertyId, timeSpan);
        }
        
        public int AddFloodQuote_Placeholder(FloodQuote floodQuote) {
            return base.Channel.AddFloodQuote_Placeholder(floodQuote);
        }
        
        public System.Threading.Tasks.Task<int> AddFloodQuote_PlaceholderAsync(FloodQuote floodQuote) {
            return base.Channel.AddFloodQuote_PlaceholderAsync(floodQuote);
        }
        
        public string GetAgencyByAgencyId_JSON(string agency_Id) {
            return base.Channel.GetAgencyByAgencyId_JSON(agency_Id);
        }
        
        public System.Threading.Tasks.Task<string> GetAgencyByAgencyId_JSONAsync(string agency_Id) {
            return base.Channel.GetAgencyByAgencyId_JSONAsync(agency_Id);
        }
        
        public string GetAgencyByWebId(string webId) {
            return base.Channel.GetAgencyByWebId(webId);
        }
        
        public System.Threading.Tasks.Task<string> GetAgencyByWebIdAsync(string webId) {
            return base.Channel.GetAgencyByWebIdAsync(webId);
        }
        
        public bool IsWebIdAndPasswordValid(string webId, string webIdPassword) {
            return base.Channel.IsWebIdAndPasswordValid(webId, webIdPassword);
        }
        
        public System.Threading.Tasks.Task<bool> IsWebIdAndPasswordValidAsync(string webId, string webIdPassword) {
            return base.Channel.IsWebIdAndPasswordValidAsync(webId, webIdPassword);
        }
        
        public string GetPrintInfo(string dbName, int printId) {
            return base.Channel.GetPrintInfo(dbName, printId);
        }
        
        public System.Threading.Tasks.Task<string> GetPrintInfoAsync(string dbName, int printId) {
            return base.Channel.GetPrintInfoAsync(dbName, printId);
        }
        
        public System.Collections.Generic.List<string> GetStateByZip(string Zip) {
            return base.Channel.GetStateByZip(Zip);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetStateByZipAsync(string Zip) {
            return base.Channel.GetStateByZipAsync(Zip);
        }
        
        public HandsFreeSubmissionResult AddToHandsFreeQueue(HandsFreeSubmission submission) {
            return base.Channel.AddToHandsFreeQueue(submission);
        }
        
        public System.Threading.Tasks.Task<HandsFreeSubmissionResult> AddToHandsFreeQueueAsync(HandsFreeSubmission submission) {
            return base.Channel.AddToHandsFreeQueueAsync(submission);
        }
        
        public System.Collections.Generic.List<HandsFreeSubmission> GetHandsFreeQueueByAgencyUser(string agencyUser_Id) {
            return base.Channel.GetHandsFreeQueueByAgencyUser(agencyUser_Id);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<HandsFreeSubmission>> GetHandsFreeQueueByAgencyUserAsync(string agencyUser_Id) {
            return base.Channel.GetHandsFreeQueueByAgencyUserAsync(agencyUser_Id);
        }
        
        public bool DeleteHandsFreeSubmission(string submission_Id) {
            return base.Channel.DeleteHandsFreeSubmission(submission_Id);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteHandsFreeSubmissionAsync(string submission_Id) {
            return base.Channel.DeleteHandsFreeSubmissionAsync(submission_Id);
        }
        
        public bool CompleteHandsFreeSubmission(string submission_Id) {
            return base.Channel.CompleteHandsFreeSubmission(submission_Id);
        }
        
        public System.Threading.Tasks.Task<bool> CompleteHandsFreeSubmissionAsync(string submission_Id) {
            return base.Channel.CompleteHandsFreeSubmissionAsync(submission_Id);
        }
        
        public string GetLeadsByLastModified(string oString, string EmailAddress) {
            return base.Channel.GetLeadsByLastModified(oString, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadsByLastModifiedAsync(string oString, string EmailAddress) {
            return base.Channel.GetLeadsByLastModifiedAsync(oString, EmailAddress);
        }
        
        public string GetWebLeadsByLastAdded(string oString, string EmailAddress) {
            return base.Channel.GetWebLeadsByLastAdded(oString, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetWebLeadsByLastAddedAsync(string oString, string EmailAddress) {
            return base.Channel.GetWebLeadsByLastAddedAsync(oString, EmailAddress);
        }
        
        public string GetWebLeadsByLastName(string dbName, string NameLast, string EmailAddress) {
            return base.Channel.GetWebLeadsByLastName(dbName, NameLast, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetWebLeadsByLastNameAsync(string dbName, string NameLast, string EmailAddress) {
            return base.Channel.GetWebLeadsByLastNameAsync(dbName, NameLast, EmailAddress);
        }
        
        public string GetWebLeadsByZipCode(string dbName, string ZipCode, string EmailAddress) {
            return base.Channel.GetWebLeadsByZipCode(dbName, ZipCode, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetWebLeadsByZipCodeAsync(string dbName, string ZipCode, string EmailAddress) {
            return base.Channel.GetWebLeadsByZipCodeAsync(dbName, ZipCode, EmailAddress);
        }
        
        public string GetWebLeadsByState(string dbName, string State, string EmailAddress) {
            return base.Channel.GetWebLeadsByState(dbName, State, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetWebLeadsByStateAsync(string dbName, string State, string EmailAddress) {
            return base.Channel.GetWebLeadsByStateAsync(dbName, State, EmailAddress);
        }
        
        public string GetWebLeadsByEmailAddress(string dbName, string ClientEmailAddress, string EmailAddress) {
            return base.Channel.GetWebLeadsByEmailAddress(dbName, ClientEmailAddress, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetWebLeadsByEmailAddressAsync(string dbName, string ClientEmailAddress, string EmailAddress) {
            return base.Channel.GetWebLeadsByEmailAddressAsync(dbName, ClientEmailAddress, EmailAddress);
        }
        
        public string GetWebLeadsByPhoneNumber(string dbName, string PhoneNumber, string EmailAddress) {
            return base.Channel.GetWebLeadsByPhoneNumber(dbName, PhoneNumber, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetWebLeadsByPhoneNumberAsync(string dbName, string PhoneNumber, string EmailAddress) {
            return base.Channel.GetWebLeadsByPhoneNumberAsync(dbName, PhoneNumber, EmailAddress);
        }
        
        public string GetNewWebLeads(string oString, string EmailAddress) {
            return base.Channel.GetNewWebLeads(oString, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetNewWebLeadsAsync(string oString, string EmailAddress) {
            return base.Channel.GetNewWebLeadsAsync(oString, EmailAddress);
        }
        
        public string GetWebLeadsByLeadSource(string oString, string LeadSource, string EmailAddress) {
            return base.Channel.GetWebLeadsByLeadSource(oString, LeadSource, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetWebLeadsByLeadSourceAsync(string oString, string LeadSource, string EmailAddress) {
            return base.Channel.GetWebLeadsByLeadSourceAsync(oString, LeadSource, EmailAddress);
        }
        
        public string GetWebLeadById(string dbName, int Id) {
            return base.Channel.GetWebLeadById(dbName, Id);
        }
        
        public System.Threading.Tasks.Task<string> GetWebLeadByIdAsync(string dbName, int Id) {
            return base.Channel.GetWebLeadByIdAsync(dbName, Id);
        }
        
        public string GetLead2(string oString, int id) {
            return base.Channel.GetLead2(oString, id);
        }
        
        public System.Threading.Tasks.Task<string> GetLead2Async(string oString, int id) {
            return base.Channel.GetLead2Async(oString, id);
        }
        
        public string GetAllLeadIds(string dbName) {
            return base.Channel.GetAllLeadIds(dbName);
        }
        
        public System.Threading.Tasks.Task<string> GetAllLeadIdsAsync(string dbName) {
            return base.Channel.GetAllLeadIdsAsync(dbName);
        }
        
        public string GetLeadFromClientDB(string oString, int id) {
            return base.Channel.GetLeadFromClientDB(oString, id);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadFromClientDBAsync(string oString, int id) {
            return base.Channel.GetLeadFromClientDBAsync(oString, id);
        }
        
        public string GetClientById(string dbName, int id) {
            return base.Channel.GetClientById(dbName, id);
        }
        
        public System.Threading.Tasks.Task<string> GetClientByIdAsync(string dbName, int id) {
            return base.Channel.GetClientByIdAsync(dbName, id);
        }
        
        public string GetLeadByIntegrationKey(string agency, string Key) {
            return base.Channel.GetLeadByIntegrationKey(agency, Key);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadByIntegrationKeyAsync(string agency, string Key) {
            return base.Channel.GetLeadByIntegrationKeyAsync(agency, Key);
        }
        
        public string GetLeadsAsDataTable2(string jString, bool Auto, string StartDate, string EndDate) {
            return base.Channel.GetLeadsAsDataTable2(jString, Auto, StartDate, EndDate);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadsAsDataTable2Async(string jString, bool Auto, string StartDate, string EndDate) {
            return base.Channel.GetLeadsAsDataTable2Async(jString, Auto, StartDate, EndDate);
        }
        
        public string GetPropertyById(string dbName, int id) {
            return base.Channel.GetPropertyById(dbName, id);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyByIdAsync(string dbName, int id) {
            return base.Channel.GetPropertyByIdAsync(dbName, id);
        }
        
        public string GetFlood(string dbName, int Id) {
            return base.Channel.GetFlood(dbName, Id);
        }
        
        public System.Threading.Tasks.Task<string> GetFloodAsync(string dbName, int Id) {
            return base.Channel.GetFloodAsync(dbName, Id);
        }
        
        public string GetLeadsForHandsFree(string DBName, string FormType, string LeadStatus, string LeadSource, string EmailAddress) {
            return base.Channel.GetLeadsForHandsFree(DBName, FormType, LeadStatus, LeadSource, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadsForHandsFreeAsync(string DBName, string FormType, string LeadStatus, string LeadSource, string EmailAddress) {
            return base.Channel.GetLeadsForHandsFreeAsync(DBName, FormType, LeadStatus, LeadSource, EmailAddress);
        }
        
        public string SaveLeadNew(string oString) {
            return base.Channel.SaveLeadNew(oString);
        }
        
        public System.Threading.Tasks.Task<string> SaveLeadNewAsync(string oString) {
            return base.Channel.SaveLeadNewAsync(oString);
        }
        
        public int SaveQRLead(string QRId, string QRLead) {
            return base.Channel.SaveQRLead(QRId, QRLead);
        }
        
        public System.Threading.Tasks.Task<int> SaveQRLeadAsync(string QRId, string QRLead) {
            return base.Channel.SaveQRLeadAsync(QRId, QRLead);
        }
        
        public void GarageMarkAsDeleted(string dbName, int Id) {
            base.Channel.GarageMarkAsDeleted(dbName, Id);
        }
        
        public System.Threading.Tasks.Task GarageMarkAsDeletedAsync(string dbName, int Id) {
            return base.Channel.GarageMarkAsDeletedAsync(dbName, Id);
        }
        
        public string GetGarages(string dbName, int Id) {
            return base.Channel.GetGarages(dbName, Id);
        }
        
        public System.Threading.Tasks.Task<string> GetGaragesAsync(string dbName, int Id) {
            return base.Channel.GetGaragesAsync(dbName, Id);
        }
        
        public string GetPropertyQuotesOnly(string dbName, int propertyId) {
            return base.Channel.GetPropertyQuotesOnly(dbName, propertyId);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyQuotesOnlyAsync(string dbName, int propertyId) {
            return base.Channel.GetPropertyQuotesOnlyAsync(dbName, propertyId);
        }
        
        public string GetPropertyQuotesByDate(string dbName, int propertyId, int daysOut) {
            return base.Channel.GetPropertyQuotesByDate(dbName, propertyId, daysOut);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyQuotesByDateAsync(string dbName, int propertyId, int daysOut) {
            return base.Channel.GetPropertyQuotesByDateAsync(dbName, propertyId, daysOut);
        }
        
        public string GetPropertyQuotesById(string dbName, string sList) {
            return base.Channel.GetPropertyQuotesById(dbName, sList);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyQuotesByIdAsync(string dbName, string sList) {
            return base.Channel.GetPropertyQuotesByIdAsync(dbName, sList);
        }
        
        public string GetPropertyQuotesById_XML(string dbName, string sList) {
            return base.Channel.GetPropertyQuotesById_XML(dbName, sList);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyQuotesById_XMLAsync(string dbName, string sList) {
            return base.Channel.GetPropertyQuotesById_XMLAsync(dbName, sList);
        }
        
        public string GetPropertyQuoteById(string dbName, int propertyId) {
            return base.Channel.GetPropertyQuoteById(dbName, propertyId);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyQuoteByIdAsync(string dbName, int propertyId) {
            return base.Channel.GetPropertyQuoteByIdAsync(dbName, propertyId);
        }
        
        public string GetPropertyQuoteById_XML(string dbName, int propertyId) {
            return base.Channel.GetPropertyQuoteById_XML(dbName, propertyId);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyQuoteById_XMLAsync(string dbName, int propertyId) {
            return base.Channel.GetPropertyQuoteById_XMLAsync(dbName, propertyId);
        }
        
        public string GetLeadQuoteInfo(string dbName, string jQI) {
            return base.Channel.GetLeadQuoteInfo(dbName, jQI);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadQuoteInfoAsync(string dbName, string jQI) {
            return base.Channel.GetLeadQuoteInfoAsync(dbName, jQI);
        }
        
        public void AddPropertyInfoToCountyTable(string oString) {
            base.Channel.AddPropertyInfoToCountyTable(oString);
        }
        
        public System.Threading.Tasks.Task AddPropertyInfoToCountyTableAsync(string oString) {
            return base.Channel.AddPropertyInfoToCountyTableAsync(oString);
        }
        
        public string GetAllActiveAgencies(string qrm) {
            return base.Channel.GetAllActiveAgencies(qrm);
        }
        
        public System.Threading.Tasks.Task<string> GetAllActiveAgenciesAsync(string qrm) {
            return base.Channel.GetAllActiveAgenciesAsync(qrm);
        }
        
        public string GetAgenciesList(string QRIDs) {
            return base.Channel.GetAgenciesList(QRIDs);
        }
        
        public System.Threading.Tasks.Task<string> GetAgenciesListAsync(string QRIDs) {
            return base.Channel.GetAgenciesListAsync(QRIDs);
        }
        
        public string GetHomeSites() {
            return base.Channel.GetHomeSites();
        }
        
        public System.Threading.Tasks.Task<string> GetHomeSitesAsync() {
            return base.Channel.GetHomeSitesAsync();
        }
        
        public string GetAvailableSites() {
            return base.Channel.GetAvailableSites();
        }
        
        public System.Threading.Tasks.Task<string> GetAvailableSitesAsync() {
            return base.Channel.GetAvailableSitesAsync();
        }
        
        public string GetStatesMapped(bool HandsFree) {
            return base.Channel.GetStatesMapped(HandsFree);
        }
        
        public System.Threading.Tasks.Task<string> GetStatesMappedAsync(bool HandsFree) {
            return base.Channel.GetStatesMappedAsync(HandsFree);
        }
        
        public string GetActiveSites(string dbName, string EmailAddress) {
            return base.Channel.GetActiveSites(dbName, EmailAddress);
        }
        
        public System.Threading.Tasks.Task<string> GetActiveSitesAsync(string dbName, string EmailAddress) {
            return base.Channel.GetActiveSitesAsync(dbName, EmailAddress);
        }
        
        public string GetActiveSitesList(string dbName) {
            return base.Channel.GetActiveSitesList(dbName);
        }
        
        public System.Threading.Tasks.Task<string> GetActiveSitesListAsync(string dbName) {
            return base.Channel.GetActiveSitesListAsync(dbName);
        }
        
        public string GetCarrierLoginById(string dbName, int Id) {
            return base.Channel.GetCarrierLoginById(dbName, Id);
        }
        
        public System.Threading.Tasks.Task<string> GetCarrierLoginByIdAsync(string dbName, int Id) {
            return base.Channel.GetCarrierLoginByIdAsync(dbName, Id);
        }
        
        public int AddCarrierLogin(string dbName, string jString) {
            return base.Channel.AddCarrierLogin(dbName, jString);
        }
        
        public System.Threading.Tasks.Task<int> AddCarrierLoginAsync(string dbName, string jString) {
            return base.Channel.AddCarrierLoginAsync(dbName, jString);
        }
        
        public string GetCarrierLoginsForSite(string dbName, string SiteName) {
            return base.Channel.GetCarrierLoginsForSite(dbName, SiteName);
        }
        
        public System.Threading.Tasks.Task<string> GetCarrierLoginsForSiteAsync(string dbName, string SiteName) {
            return base.Channel.GetCarrierLoginsForSiteAsync(dbName, SiteName);
        }
        
        public int UpdateCarrierLogin(string dbName, string jString) {
            return base.Channel.UpdateCarrierLogin(dbName, jString);
        }
        
        public System.Threading.Tasks.Task<int> UpdateCarrierLoginAsync(string dbName, string jString) {
            return base.Channel.UpdateCarrierLoginAsync(dbName, jString);
        }
        
        public void RemoveCarrierLogin(string dbName, int Id) {
            base.Channel.RemoveCarrierLogin(dbName, Id);
        }
        
        public System.Threading.Tasks.Task RemoveCarrierLoginAsync(string dbName, int Id) {
            return base.Channel.RemoveCarrierLoginAsync(dbName, Id);
        }
        
        public string GetAgencySitesByType(string dbName, string SiteType, string options) {
            return base.Channel.GetAgencySitesByType(dbName, SiteType, options);
        }
        
        public System.Threading.Tasks.Task<string> GetAgencySitesByTypeAsync(string dbName, string SiteType, string options) {
            return base.Channel.GetAgencySitesByTypeAsync(dbName, SiteType, options);
        }
        
        public System.Collections.Generic.List<string> GetAgencySitesByType_V2(string agency_Id, string siteType) {
            return base.Channel.GetAgencySitesByType_V2(agency_Id, siteType);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAgencySitesByType_V2Async(string agency_Id, string siteType) {
            return base.Channel.GetAgencySitesByType_V2Async(agency_Id, siteType);
        }
        
        public string GetAgencySitesByFormTypeAndState(string dbName, string formType, string state, bool HandsFree) {
            return base.Channel.GetAgencySitesByFormTypeAndState(dbName, formType, state, HandsFree);
        }
        
        public System.Threading.Tasks.Task<string> GetAgencySitesByFormTypeAndStateAsync(string dbName, string formType, string state, bool HandsFree) {
            return base.Channel.GetAgencySitesByFormTypeAndStateAsync(dbName, formType, state, HandsFree);
        }
        
        public System.Collections.Generic.List<string> GetAgencySitesByFormTypeAndState_V2(string agency_Id, string formType, string state, bool handsFree) {
            return base.Channel.GetAgencySitesByFormTypeAndState_V2(agency_Id, formType, state, handsFree);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAgencySitesByFormTypeAndState_V2Async(string agency_Id, string formType, string state, bool handsFree) {
            return base.Channel.GetAgencySitesByFormTypeAndState_V2Async(agency_Id, formType, state, handsFree);
        }
        
        public string GetAPISitesByFormTypeAndState(string formType, string state) {
            return base.Channel.GetAPISitesByFormTypeAndState(formType, state);
        }
        
        public System.Threading.Tasks.Task<string> GetAPISitesByFormTypeAndStateAsync(string formType, string state) {
            return base.Channel.GetAPISitesByFormTypeAndStateAsync(formType, state);
        }
        
        public string GetAPINetworkCredentials(string SiteName) {
            return base.Channel.GetAPINetworkCredentials(SiteName);
        }
        
        public System.Threading.Tasks.Task<string> GetAPINetworkCredentialsAsync(string SiteName) {
            return base.Channel.GetAPINetworkCredentialsAsync(SiteName);
        }
        
        public string GetAgencyByQRId_J(string qrId) {
            return base.Channel.GetAgencyByQRId_J(qrId);
        }
        
        public System.Threading.Tasks.Task<string> GetAgencyByQRId_JAsync(string qrId) {
            return base.Channel.GetAgencyByQRId_JAsync(qrId);
        }
        
        public bool IsPCBlocked(string qrId, string PCName) {
            return base.Channel.IsPCBlocked(qrId, PCName);
        }
        
        public System.Threading.Tasks.Task<bool> IsPCBlockedAsync(string qrId, string PCName) {
            return base.Channel.IsPCBlockedAsync(qrId, PCName);
        }
        
        public void MarkLeadsAsDeleted(string dbName, string jLIL) {
            base.Channel.MarkLeadsAsDeleted(dbName, jLIL);
        }
        
        public System.Threading.Tasks.Task MarkLeadsAsDeletedAsync(string dbName, string jLIL) {
            return base.Channel.MarkLeadsAsDeletedAsync(dbName, jLIL);
        }
        
        public string GetStatusList(string dbName) {
            return base.Channel.GetStatusList(dbName);
        }
        
        public System.Threading.Tasks.Task<string> GetStatusListAsync(string dbName) {
            return base.Channel.GetStatusListAsync(dbName);
        }
        
        public void SaveStatusList(string dbName, string statusList) {
            base.Channel.SaveStatusList(dbName, statusList);
        }
        
        public System.Threading.Tasks.Task SaveStatusListAsync(string dbName, string statusList) {
            return base.Channel.SaveStatusListAsync(dbName, statusList);
        }
        
        public string GetLeadSourceList(string dbName) {
            return base.Channel.GetLeadSourceList(dbName);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadSourceListAsync(string dbName) {
            return base.Channel.GetLeadSourceListAsync(dbName);
        }
        
        public void SaveLeadSourceList(string dbName, string LeadSourceList) {
            base.Channel.SaveLeadSourceList(dbName, LeadSourceList);
        }
        
        public System.Threading.Tasks.Task SaveLeadSourceListAsync(string dbName, string LeadSourceList) {
            return base.Channel.SaveLeadSourceListAsync(dbName, LeadSourceList);
        }
        
        public string GetActionList(string dbName) {
            return base.Channel.GetActionList(dbName);
        }
        
        public System.Threading.Tasks.Task<string> GetActionListAsync(string dbName) {
            return base.Channel.GetActionListAsync(dbName);
        }
        
        public string GetGlobalLeadSourceList(string dbName) {
            return base.Channel.GetGlobalLeadSourceList(dbName);
        }
        
        public System.Threading.Tasks.Task<string> GetGlobalLeadSourceListAsync(string dbName) {
            return base.Channel.GetGlobalLeadSourceListAsync(dbName);
        }
        
        public string GetLeadSourcesFromLeads(string dbName, string formType) {
            return base.Channel.GetLeadSourcesFromLeads(dbName, formType);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadSourcesFromLeadsAsync(string dbName, string formType) {
            return base.Channel.GetLeadSourcesFromLeadsAsync(dbName, formType);
        }
        
        public void UpdateLeadSourcesInLeads(string dbName, string OldLeadSource, string NewLeadSource) {
            base.Channel.UpdateLeadSourcesInLeads(dbName, OldLeadSource, NewLeadSource);
        }
        
        public System.Threading.Tasks.Task UpdateLeadSourcesInLeadsAsync(string dbName, string OldLeadSource, string NewLeadSource) {
            return base.Channel.UpdateLeadSourcesInLeadsAsync(dbName, OldLeadSource, NewLeadSource);
        }
        
        public string GetAppraiserURL(string State, string County) {
            return base.Channel.GetAppraiserURL(State, County);
        }
        
        public System.Threading.Tasks.Task<string> GetAppraiserURLAsync(string State, string County) {
            return base.Channel.GetAppraiserURLAsync(State, County);
        }
        
        public string GetLocationManagers(string qrId, string options) {
            return base.Channel.GetLocationManagers(qrId, options);
        }
        
        public System.Threading.Tasks.Task<string> GetLocationManagersAsync(string qrId, string options) {
            return base.Channel.GetLocationManagersAsync(qrId, options);
        }
        
        public string LogoSizesFromAgencyDatabase(string dbName) {
            return base.Channel.LogoSizesFromAgencyDatabase(dbName);
        }
        
        public System.Threading.Tasks.Task<string> LogoSizesFromAgencyDatabaseAsync(string dbName) {
            return base.Channel.LogoSizesFromAgencyDatabaseAsync(dbName);
        }
        
        public byte[] GetAgencyLogo(string qrId) {
            return base.Channel.GetAgencyLogo(qrId);
        }
        
        public System.Threading.Tasks.Task<byte[]> GetAgencyLogoAsync(string qrId) {
            return base.Channel.GetAgencyLogoAsync(qrId);
        }
        
        public string GetLocations(string qrId) {
            return base.Channel.GetLocations(qrId);
        }
        
        public System.Threading.Tasks.Task<string> GetLocationsAsync(string qrId) {
            return base.Channel.GetLocationsAsync(qrId);
        }
        
        public string GetQItems(string dbName, string user) {
            return base.Channel.GetQItems(dbName, user);
        }
        
        public System.Threading.Tasks.Task<string> GetQItemsAsync(string dbName, string user) {
            return base.Channel.GetQItemsAsync(dbName, user);
        }
        
        public string GetDriverById(string dbName, int driverId) {
            return base.Channel.GetDriverById(dbName, driverId);
        }
        
        public System.Threading.Tasks.Task<string> GetDriverByIdAsync(string dbName, int driverId) {
            return base.Channel.GetDriverByIdAsync(dbName, driverId);
        }
        
        public int SendPrintInfo(string dbName, string stringList) {
            return base.Channel.SendPrintInfo(dbName, stringList);
        }
        
        public System.Threading.Tasks.Task<int> SendPrintInfoAsync(string dbName, string stringList) {
            return base.Channel.SendPrintInfoAsync(dbName, stringList);
        }
        
        public int AddPropertyQuote(string dbName, string oString) {
            return base.Channel.AddPropertyQuote(dbName, oString);
        }
        
        public System.Threading.Tasks.Task<int> AddPropertyQuoteAsync(string dbName, string oString) {
            return base.Channel.AddPropertyQuoteAsync(dbName, oString);
        }
        
        public void UpdatePropertyQuote(string dbName, string jString) {
            base.Channel.UpdatePropertyQuote(dbName, jString);
        }
        
        public System.Threading.Tasks.Task UpdatePropertyQuoteAsync(string dbName, string jString) {
            return base.Channel.UpdatePropertyQuoteAsync(dbName, jString);
        }
        
        public void AddToGlobalPropertyQuotes(string oString, string AgencyName) {
            base.Channel.AddToGlobalPropertyQuotes(oString, AgencyName);
        }
        
        public System.Threading.Tasks.Task AddToGlobalPropertyQuotesAsync(string oString, string AgencyName) {
            return base.Channel.AddToGlobalPropertyQuotesAsync(oString, AgencyName);
        }
        
        public void PropertyQuoteMarkAsDeleted(string dbName, int PropertyQuoteId) {
            base.Channel.PropertyQuoteMarkAsDeleted(dbName, PropertyQuoteId);
        }
        
        public System.Threading.Tasks.Task PropertyQuoteMarkAsDeletedAsync(string dbName, int PropertyQuoteId) {
            return base.Channel.PropertyQuoteMarkAsDeletedAsync(dbName, PropertyQuoteId);
        }
        
        public void PropertyQuoteMarkAllAsDeleted(string dbName, int Id) {
            base.Channel.PropertyQuoteMarkAllAsDeleted(dbName, Id);
        }
        
        public System.Threading.Tasks.Task PropertyQuoteMarkAllAsDeletedAsync(string dbName, int Id) {
            return base.Channel.PropertyQuoteMarkAllAsDeletedAsync(dbName, Id);
        }
        
        public void RestoreAllDeletedPropertyQuotesByPropertyId(string dbName, int Id) {
            base.Channel.RestoreAllDeletedPropertyQuotesByPropertyId(dbName, Id);
        }
        
        public System.Threading.Tasks.Task RestoreAllDeletedPropertyQuotesByPropertyIdAsync(string dbName, int Id) {
            return base.Channel.RestoreAllDeletedPropertyQuotesByPropertyIdAsync(dbName, Id);
        }
        
        public int GetAutoPolicyIdForLead(string DBName, string LeadId) {
            return base.Channel.GetAutoPolicyIdForLead(DBName, LeadId);
        }
        
        public System.Threading.Tasks.Task<int> GetAutoPolicyIdForLeadAsync(string DBName, string LeadId) {
            return base.Channel.GetAutoPolicyIdForLeadAsync(DBName, LeadId);
        }
        
        public string UpdatePreviousAddress(string DBName, string sPA) {
            return base.Channel.UpdatePreviousAddress(DBName, sPA);
        }
        
        public System.Threading.Tasks.Task<string> UpdatePreviousAddressAsync(string DBName, string sPA) {
            return base.Channel.UpdatePreviousAddressAsync(DBName, sPA);
        }
        
        public string UpdatePreviousAddress_XML(string DBName, string sPA) {
            return base.Channel.UpdatePreviousAddress_XML(DBName, sPA);
        }
        
        public System.Threading.Tasks.Task<string> UpdatePreviousAddress_XMLAsync(string DBName, string sPA) {
            return base.Channel.UpdatePreviousAddress_XMLAsync(DBName, sPA);
        }
        
        public string GetPreviousAddress(string DBName, string ID) {
            return base.Channel.GetPreviousAddress(DBName, ID);
        }
        
        public System.Threading.Tasks.Task<string> GetPreviousAddressAsync(string DBName, string ID) {
            return base.Channel.GetPreviousAddressAsync(DBName, ID);
        }
        
        public string GetAgencyGlobals(string dbName, string Name) {
            return base.Channel.GetAgencyGlobals(dbName, Name);
        }
        
        public System.Threading.Tasks.Task<string> GetAgencyGlobalsAsync(string dbName, string Name) {
            return base.Channel.GetAgencyGlobalsAsync(dbName, Name);
        }
        
        public void UpdateAgencyGlobals(string dbName, string jString) {
            base.Channel.UpdateAgencyGlobals(dbName, jString);
        }
        
        public System.Threading.Tasks.Task UpdateAgencyGlobalsAsync(string dbName, string jString) {
            return base.Channel.UpdateAgencyGlobalsAsync(dbName, jString);
        }
        
        public void AgencyGlobalsMarkAsDeleted(string dbName, string Name) {
            base.Channel.AgencyGlobalsMarkAsDeleted(dbName, Name);
        }
        
        public System.Threading.Tasks.Task AgencyGlobalsMarkAsDeletedAsync(string dbName, string Name) {
            return base.Channel.AgencyGlobalsMarkAsDeletedAsync(dbName, Name);
        }
        
        public int SaveMobileHomeDetails(string dbName, string sMH) {
            return base.Channel.SaveMobileHomeDetails(dbName, sMH);
        }
        
        public System.Threading.Tasks.Task<int> SaveMobileHomeDetailsAsync(string dbName, string sMH) {
            return base.Channel.SaveMobileHomeDetailsAsync(dbName, sMH);
        }
        
        public string GetMobileHomeDetails(string dbName, string leadId) {
            return base.Channel.GetMobileHomeDetails(dbName, leadId);
        }
        
        public System.Threading.Tasks.Task<string> GetMobileHomeDetailsAsync(string dbName, string leadId) {
            return base.Channel.GetMobileHomeDetailsAsync(dbName, leadId);
        }
        
        public string GetPropertyQuotes(string sPkg) {
            return base.Channel.GetPropertyQuotes(sPkg);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyQuotesAsync(string sPkg) {
            return base.Channel.GetPropertyQuotesAsync(sPkg);
        }
        
        public string GetPropertyQuotes_XML(string sPkg) {
            return base.Channel.GetPropertyQuotes_XML(sPkg);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyQuotes_XMLAsync(string sPkg) {
            return base.Channel.GetPropertyQuotes_XMLAsync(sPkg);
        }
        
        public int AddAuto(string dbName, string jString) {
            return base.Channel.AddAuto(dbName, jString);
        }
        
        public System.Threading.Tasks.Task<int> AddAutoAsync(string dbName, string jString) {
            return base.Channel.AddAutoAsync(dbName, jString);
        }
        
        public int UpdateAuto(string dbName, string jString) {
            return base.Channel.UpdateAuto(dbName, jString);
        }
        
        public System.Threading.Tasks.Task<int> UpdateAutoAsync(string dbName, string jString) {
            return base.Channel.UpdateAutoAsync(dbName, jString);
        }
        
        public int AddAutoQuote(string dbName, string jAQ) {
            return base.Channel.AddAutoQuote(dbName, jAQ);
        }
        
        public System.Threading.Tasks.Task<int> AddAutoQuoteAsync(string dbName, string jAQ) {
            return base.Channel.AddAutoQuoteAsync(dbName, jAQ);
        }
        
        public void EditAutoQuote(string dbName, string jAQ) {
            base.Channel.EditAutoQuote(dbName, jAQ);
        }
        
        public System.Threading.Tasks.Task EditAutoQuoteAsync(string dbName, string jAQ) {
            return base.Channel.EditAutoQuoteAsync(dbName, jAQ);
        }
        
        public string GetAutoQuoteById(string dbName, int propertyId) {
            return base.Channel.GetAutoQuoteById(dbName, propertyId);
        }
        
        public System.Threading.Tasks.Task<string> GetAutoQuoteByIdAsync(string dbName, int propertyId) {
            return base.Channel.GetAutoQuoteByIdAsync(dbName, propertyId);
        }
        
        public int AddToGlobalAutoQuote(string AgencyName, string jAQ) {
            return base.Channel.AddToGlobalAutoQuote(AgencyName, jAQ);
        }
        
        public System.Threading.Tasks.Task<int> AddToGlobalAutoQuoteAsync(string AgencyName, string jAQ) {
            return base.Channel.AddToGlobalAutoQuoteAsync(AgencyName, jAQ);
        }
        
        public void AutoMarkAsDeleted(string dbName, string Id) {
            base.Channel.AutoMarkAsDeleted(dbName, Id);
        }
        
        public System.Threading.Tasks.Task AutoMarkAsDeletedAsync(string dbName, string Id) {
            return base.Channel.AutoMarkAsDeletedAsync(dbName, Id);
        }
        
        public void AutoQuoteMarkAsDeleted(string dbName, string Id) {
            base.Channel.AutoQuoteMarkAsDeleted(dbName, Id);
        }
        
        public System.Threading.Tasks.Task AutoQuoteMarkAsDeletedAsync(string dbName, string Id) {
            return base.Channel.AutoQuoteMarkAsDeletedAsync(dbName, Id);
        }
        
        public void AutoQuoteMarkAllAsDeleted(string dbName, string Id) {
            base.Channel.AutoQuoteMarkAllAsDeleted(dbName, Id);
        }
        
        public System.Threading.Tasks.Task AutoQuoteMarkAllAsDeletedAsync(string dbName, string Id) {
            return base.Channel.AutoQuoteMarkAllAsDeletedAsync(dbName, Id);
        }
        
        public string GetAutoQuotes(string dbName, int Id) {
            return base.Channel.GetAutoQuotes(dbName, Id);
        }
        
        public System.Threading.Tasks.Task<string> GetAutoQuotesAsync(string dbName, int Id) {
            return base.Channel.GetAutoQuotesAsync(dbName, Id);
        }
        
        public string GetAutoQuotesByDate(string dbName, int autoPolicyId, int daysOut) {
            return base.Channel.GetAutoQuotesByDate(dbName, autoPolicyId, daysOut);
        }
        
        public System.Threading.Tasks.Task<string> GetAutoQuotesByDateAsync(string dbName, int autoPolicyId, int daysOut) {
            return base.Channel.GetAutoQuotesByDateAsync(dbName, autoPolicyId, daysOut);
        }
        
        public void RestoreAllDeletedAutoQuotesByAutoPolicyId(string dbName, string Id) {
            base.Channel.RestoreAllDeletedAutoQuotesByAutoPolicyId(dbName, Id);
        }
        
        public System.Threading.Tasks.Task RestoreAllDeletedAutoQuotesByAutoPolicyIdAsync(string dbName, string Id) {
            return base.Channel.RestoreAllDeletedAutoQuotesByAutoPolicyIdAsync(dbName, Id);
        }
        
        public string GetAutosList(string dbName, int AutoPolicyId) {
            return base.Channel.GetAutosList(dbName, AutoPolicyId);
        }
        
        public System.Threading.Tasks.Task<string> GetAutosListAsync(string dbName, int AutoPolicyId) {
            return base.Channel.GetAutosListAsync(dbName, AutoPolicyId);
        }
        
        public string GetFloodQuotesOnly(string dbName, int Lead_Id) {
            return base.Channel.GetFloodQuotesOnly(dbName, Lead_Id);
        }
        
        public System.Threading.Tasks.Task<string> GetFloodQuotesOnlyAsync(string dbName, int Lead_Id) {
            return base.Channel.GetFloodQuotesOnlyAsync(dbName, Lead_Id);
        }
        
        public string GetFloodQuotesByDate(string dbName, int Lead_Id, int daysOut) {
            return base.Channel.GetFloodQuotesByDate(dbName, Lead_Id, daysOut);
        }
        
        public System.Threading.Tasks.Task<string> GetFloodQuotesByDateAsync(string dbName, int Lead_Id, int daysOut) {
            return base.Channel.GetFloodQuotesByDateAsync(dbName, Lead_Id, daysOut);
        }
        
        public string GetFloodQuoteById(string dbName, int floodQuoteID) {
            return base.Channel.GetFloodQuoteById(dbName, floodQuoteID);
        }
        
        public System.Threading.Tasks.Task<string> GetFloodQuoteByIdAsync(string dbName, int floodQuoteID) {
            return base.Channel.GetFloodQuoteByIdAsync(dbName, floodQuoteID);
        }
        
        public int AddFloodQuote(string dbName, string sFQ) {
            return base.Channel.AddFloodQuote(dbName, sFQ);
        }
        
        public System.Threading.Tasks.Task<int> AddFloodQuoteAsync(string dbName, string sFQ) {
            return base.Channel.AddFloodQuoteAsync(dbName, sFQ);
        }
        
        public int AddFloodQuote_XML(string dbName, string sFQ) {
            return base.Channel.AddFloodQuote_XML(dbName, sFQ);
        }
        
        public System.Threading.Tasks.Task<int> AddFloodQuote_XMLAsync(string dbName, string sFQ) {
            return base.Channel.AddFloodQuote_XMLAsync(dbName, sFQ);
        }
        
        public int UpdateFloodQuote(string dbName, string sFQ) {
            return base.Channel.UpdateFloodQuote(dbName, sFQ);
        }
        
        public System.Threading.Tasks.Task<int> UpdateFloodQuoteAsync(string dbName, string sFQ) {
            return base.Channel.UpdateFloodQuoteAsync(dbName, sFQ);
        }
        
        public int UpdateFloodQuote_XML(string dbName, string sFQ) {
            return base.Channel.UpdateFloodQuote_XML(dbName, sFQ);
        }
        
        public System.Threading.Tasks.Task<int> UpdateFloodQuote_XMLAsync(string dbName, string sFQ) {
            return base.Channel.UpdateFloodQuote_XMLAsync(dbName, sFQ);
        }
        
        public void FloodQuoteMarkAsDeleted(string dbName, int Id) {
            base.Channel.FloodQuoteMarkAsDeleted(dbName, Id);
        }
        
        public System.Threading.Tasks.Task FloodQuoteMarkAsDeletedAsync(string dbName, int Id) {
            return base.Channel.FloodQuoteMarkAsDeletedAsync(dbName, Id);
        }
        
        public void FloodQuoteMarkAllAsDeleted(string dbName, int Id) {
            base.Channel.FloodQuoteMarkAllAsDeleted(dbName, Id);
        }
        
        public System.Threading.Tasks.Task FloodQuoteMarkAllAsDeletedAsync(string dbName, int Id) {
            return base.Channel.FloodQuoteMarkAllAsDeletedAsync(dbName, Id);
        }
        
        public void RestoreAllDeletedFloodQuotesByClientId(string dbName, int Id) {
            base.Channel.RestoreAllDeletedFloodQuotesByClientId(dbName, Id);
        }
        
        public System.Threading.Tasks.Task RestoreAllDeletedFloodQuotesByClientIdAsync(string dbName, int Id) {
            return base.Channel.RestoreAllDeletedFloodQuotesByClientIdAsync(dbName, Id);
        }
        
        public void UpdateMilesToCoast(string dbName, int Id, string MilesToCoast) {
            base.Channel.UpdateMilesToCoast(dbName, Id, MilesToCoast);
        }
        
        public System.Threading.Tasks.Task UpdateMilesToCoastAsync(string dbName, int Id, string MilesToCoast) {
            return base.Channel.UpdateMilesToCoastAsync(dbName, Id, MilesToCoast);
        }
        
        public string UltraSearchResults3(string pass, string dbName, string jString) {
            return base.Channel.UltraSearchResults3(pass, dbName, jString);
        }
        
        public System.Threading.Tasks.Task<string> UltraSearchResults3Async(string pass, string dbName, string jString) {
            return base.Channel.UltraSearchResults3Async(pass, dbName, jString);
        }
        
        public void LogoToAgencyDatabase(byte[] arr, string QRId) {
            base.Channel.LogoToAgencyDatabase(arr, QRId);
        }
        
        public System.Threading.Tasks.Task LogoToAgencyDatabaseAsync(byte[] arr, string QRId) {
            return base.Channel.LogoToAgencyDatabaseAsync(arr, QRId);
        }
        
        public void LogoSizesToAgencyDatabase(string QRId, string Height, string Width) {
            base.Channel.LogoSizesToAgencyDatabase(QRId, Height, Width);
        }
        
        public System.Threading.Tasks.Task LogoSizesToAgencyDatabaseAsync(string QRId, string Height, string Width) {
            return base.Channel.LogoSizesToAgencyDatabaseAsync(QRId, Height, Width);
        }
        
        public void UpdateStatus(string dbName, string leadId, string status) {
            base.Channel.UpdateStatus(dbName, leadId, status);
        }
        
        public System.Threading.Tasks.Task UpdateStatusAsync(string dbName, string leadId, string status) {
            return base.Channel.UpdateStatusAsync(dbName, leadId, status);
        }
        
        public void UpdateAssignedTo(string dbName, string Lead_Id, string AssignedTo) {
            base.Channel.UpdateAssignedTo(dbName, Lead_Id, AssignedTo);
        }
        
        public System.Threading.Tasks.Task UpdateAssignedToAsync(string dbName, string Lead_Id, string AssignedTo) {
            return base.Channel.UpdateAssignedToAsync(dbName, Lead_Id, AssignedTo);
        }
        
        public void UpdateLeadSource(string dbName, string Lead_Id, string LeadSource) {
            base.Channel.UpdateLeadSource(dbName, Lead_Id, LeadSource);
        }
        
        public System.Threading.Tasks.Task UpdateLeadSourceAsync(string dbName, string Lead_Id, string LeadSource) {
            return base.Channel.UpdateLeadSourceAsync(dbName, Lead_Id, LeadSource);
        }
        
        public string GetLeadsByWebLead(string dbName, string LastName) {
            return base.Channel.GetLeadsByWebLead(dbName, LastName);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadsByWebLeadAsync(string dbName, string LastName) {
            return base.Channel.GetLeadsByWebLeadAsync(dbName, LastName);
        }
        
        public string GetLeadsByLastName(string dbName, string LastName) {
            return base.Channel.GetLeadsByLastName(dbName, LastName);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadsByLastNameAsync(string dbName, string LastName) {
            return base.Channel.GetLeadsByLastNameAsync(dbName, LastName);
        }
        
        public string GetLeadById(string dbName, string Id) {
            return base.Channel.GetLeadById(dbName, Id);
        }
        
        public System.Threading.Tasks.Task<string> GetLeadByIdAsync(string dbName, string Id) {
            return base.Channel.GetLeadByIdAsync(dbName, Id);
        }
        
        public string GetPropertyRCEs(string dbName, int Id) {
            return base.Channel.GetPropertyRCEs(dbName, Id);
        }
        
        public System.Threading.Tasks.Task<string> GetPropertyRCEsAsync(string dbName, int Id) {
            return base.Channel.GetPropertyRCEsAsync(dbName, Id);
        }
        
        public void SetPropertyRCE(string dbName, string jString, string RCESaveType) {
            base.Channel.SetPropertyRCE(dbName, jString, RCESaveType);
        }
        
        public System.Threading.Tasks.Task SetPropertyRCEAsync(string dbName, string jString, string RCESaveType) {
            return base.Channel.SetPropertyRCEAsync(dbName, jString, RCESaveType);
        }
        
        public bool RCEAllExists(string dbName, int PropertyId) {
            return base.Channel.RCEAllExists(dbName, PropertyId);
        }
        
        public System.Threading.Tasks.Task<bool> RCEAllExistsAsync(string dbName, int PropertyId) {
            return base.Channel.RCEAllExistsAsync(dbName, PropertyId);
        }
        
        public void DeletePropertyRCE(string dbName, string SiteName, int PropertyId) {
            base.Channel.DeletePropertyRCE(dbName, SiteName, PropertyId);
        }
        
        public System.Threading.Tasks.Task DeletePropertyRCEAsync(string dbName, string SiteName, int PropertyId) {
            return base.Channel.DeletePropertyRCEAsync(dbName, SiteName, PropertyId);
        }
        
        public void SaveCoverageA(string dbName, int Property_Id, int CoverageA) {
            base.Channel.SaveCoverageA(dbName, Property_Id, CoverageA);
        }
        
        public System.Threading.Tasks.Task SaveCoverageAAsync(string dbName, int Property_Id, int CoverageA) {
            return base.Channel.SaveCoverageAAsync(dbName, Property_Id, CoverageA);
        }
        
        public Agency GetAgencyByQRId(string qrId) {
            return base.Channel.GetAgencyByQRId(qrId);
        }
        
        public System.Threading.Tasks.Task<Agency> GetAgencyByQRIdAsync(string qrId) {
            return base.Channel.GetAgencyByQRIdAsync(qrId);
        }
        
        public Agency GetAgencyByAgencyId(string agency_Id) {
            return base.Channel.GetAgencyByAgencyId(agency_Id);
        }
        
        public System.Threading.Tasks.Task<Agency> GetAgencyByAgencyIdAsync(string agency_Id) {
            return base.Channel.GetAgencyByAgencyIdAsync(agency_Id);
        }
        
        public AgencyUser GetAgencyUserById(string agencyIdentifier, int userId) {
            return base.Channel.GetAgencyUserById(agencyIdentifier, userId);
        }
        
        public System.Threading.Tasks.Task<AgencyUser> GetAgencyUserByIdAsync(string agencyIdentifier, int userId) {
            return base.Channel.GetAgencyUserByIdAsync(agencyIdentifier, userId);
        }
        
        public AgencyUser GetAgencyUserByEmailAddress(string agencyIdentifier, string emailAddress) {
            return base.Channel.GetAgencyUserByEmailAddress(agencyIdentifier, emailAddress);
        }
        
        public System.Threading.Tasks.Task<AgencyUser> GetAgencyUserByEmailAddressAsync(string agencyIdentifier, string emailAddress) {
            return base.Channel.GetAgencyUserByEmailAddressAsync(agencyIdentifier, emailAddress);
        }
        
        public AgencyUser GetAgencyUserByAgencyIdandAgencyUserId(string Agency_Id, string AgencyUser_Id) {
            return base.Channel.GetAgencyUserByAgencyIdandAgencyUserId(Agency_Id, AgencyUser_Id);
        }
        
        public System.Threading.Tasks.Task<AgencyUser> GetAgencyUserByAgencyIdandAgencyUserIdAsync(string Agency_Id, string AgencyUser_Id) {
            return base.Channel.GetAgencyUserByAgencyIdandAgencyUserIdAsync(Agency_Id, AgencyUser_Id);
        }
        
        public int AddAgencyUser(string agencyIdentifier, AgencyUser agencyUser) {
            return base.Channel.AddAgencyUser(agencyIdentifier, agencyUser);
        }
        
        public System.Threading.Tasks.Task<int> AddAgencyUserAsync(string agencyIdentifier, AgencyUser agencyUser) {
            return base.Channel.AddAgencyUserAsync(agencyIdentifier, agencyUser);
        }
        
        public bool UpdateAgencyUser(string agencyIdentifier, AgencyUser agencyUser) {
            return base.Channel.UpdateAgencyUser(agencyIdentifier, agencyUser);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateAgencyUserAsync(string agencyIdentifier, AgencyUser agencyUser) {
            return base.Channel.UpdateAgencyUserAsync(agencyIdentifier, agencyUser);
        }
        
        public bool UpdateAgencyUserEmail(string agencyIdentifier, AgencyUser agencyUser) {
            return base.Channel.UpdateAgencyUserEmail(agencyIdentifier, agencyUser);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateAgencyUserEmailAsync(string agencyIdentifier, AgencyUser agencyUser) {
            return base.Channel.UpdateAgencyUserEmailAsync(agencyIdentifier, agencyUser);
        }
        
        public bool UpdateAgencyUserPassword(string agencyIdentifier, string emailAddress, string password) {
            return base.Channel.UpdateAgencyUserPassword(agencyIdentifier, emailAddress, password);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateAgencyUserPasswordAsync(string agencyIdentifier, string emailAddress, string password) {
            return base.Channel.UpdateAgencyUserPasswordAsync(agencyIdentifier, emailAddress, password);
        }
        
        public bool GenerateRandomPasswordToAgencyUserEmail(string agencyIdentifier, string emailAddress) {
            return base.Channel.GenerateRandomPasswordToAgencyUserEmail(agencyIdentifier, emailAddress);
        }
        
        public System.Threading.Tasks.Task<bool> GenerateRandomPasswordToAgencyUserEmailAsync(string agencyIdentifier, string emailAddress) {
            return base.Channel.GenerateRandomPasswordToAgencyUserEmailAsync(agencyIdentifier, emailAddress);
        }
        
        public bool DeleteAgencyUser(string agencyIdentifier, int userId) {
            return base.Channel.DeleteAgencyUser(agencyIdentifier, userId);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteAgencyUserAsync(string agencyIdentifier, int userId) {
            return base.Channel.DeleteAgencyUserAsync(agencyIdentifier, userId);
        }
        
        public bool VerifyUser(string agencyIdentifier, string emailAddress, string userPassword) {
            return base.Channel.VerifyUser(agencyIdentifier, emailAddress, userPassword);
        }
        
        public System.Threading.Tasks.Task<bool> VerifyUserAsync(string agencyIdentifier, string emailAddress, string userPassword) {
            return base.Channel.VerifyUserAsync(agencyIdentifier, emailAddress, userPassword);
        }
        
        public bool VerifyAgencyUser(string agencyIdentifier, string emailAddress, string userPassword) {
            return base.Channel.VerifyAgencyUser(agencyIdentifier, emailAddress, userPassword);
        }
        
        public System.Threading.Tasks.Task<bool> VerifyAgencyUserAsync(string agencyIdentifier, string emailAddress, string userPassword) {
            return base.Channel.VerifyAgencyUserAsync(agencyIdentifier, emailAddress, userPassword);
        }
        
        public bool LoginAgencyUser(string agency_Id, string emailAddress, string userPassword) {
            return base.Channel.LoginAgencyUser(agency_Id, emailAddress, userPassword);
        }
        
        public System.Threading.Tasks.Task<bool> LoginAgencyUserAsync(string agency_Id, string emailAddress, string userPassword) {
            return base.Channel.LoginAgencyUserAsync(agency_Id, emailAddress, userPassword);
        }
        
        public System.Collections.Generic.List<string> GetAgencyUsersEmails(string agencyIdentifier) {
            return base.Channel.GetAgencyUsersEmails(agencyIdentifier);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAgencyUsersEmailsAsync(string agencyIdentifier) {
            return base.Channel.GetAgencyUsersEmailsAsync(agencyIdentifier);
        }
        
        public System.Collections.Generic.List<AgencyUser> GetAgencyUsers(string agencyIdentifier) {
            return base.Channel.GetAgencyUsers(agencyIdentifier);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<AgencyUser>> GetAgencyUsersAsync(string agencyIdentifier) {
            return base.Channel.GetAgencyUsersAsync(agencyIdentifier);
        }
        
        public bool WebFormExistsForAgency(string agencyIdentifier) {
            return base.Channel.WebFormExistsForAgency(agencyIdentifier);
        }
        
        public System.Threading.Tasks.Task<bool> WebFormExistsForAgencyAsync(string agencyIdentifier) {
            return base.Channel.WebFormExistsForAgencyAsync(agencyIdentifier);
        }
        
        public System.Collections.Generic.List<WebForm> GetWebForms(string agency_Id) {
            return base.Channel.GetWebForms(agency_Id);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<WebForm>> GetWebFormsAsync(string agency_Id) {
            return base.Channel.GetWebFormsAsync(agency_Id);
        }
        
        public System.Collections.Generic.List<WebFormDefault> GetWebFormDefaults(string webForm_Id) {
            return base.Channel.GetWebFormDefaults(webForm_Id);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<WebFormDefault>> GetWebFormDefaultsAsync(string webForm_Id) {
            return base.Channel.GetWebFormDefaultsAsync(webForm_Id);
        }
        
        public LexisNexisResponse PerformLexisNexisDriverAndAutoLookUp(LexisNexisRequest lexisNexisRequest) {
            return base.Channel.PerformLexisNexisDriverAndAutoLookUp(lexisNexisRequest);
        }
        
        public System.Threading.Tasks.Task<LexisNexisResponse> PerformLexisNexisDriverAndAutoLookUpAsync(LexisNexisRequest lexisNexisRequest) {
            return base.Channel.PerformLexisNexisDriverAndAutoLookUpAsync(lexisNexisRequest);
        }
        
        public LexisNexisResponse CheckLexisNexisDriverAndAutoLookupAlreadyRun(LexisNexisRequest lexisNexisRequest) {
            return base.Channel.CheckLexisNexisDriverAndAutoLookupAlreadyRun(lexisNexisRequest);
        }
        
        public System.Threading.Tasks.Task<LexisNexisResponse> CheckLexisNexisDriverAndAutoLookupAlreadyRunAsync(LexisNexisRequest lexisNexisRequest) {
            return base.Channel.CheckLexisNexisDriverAndAutoLookupAlreadyRunAsync(lexisNexisRequest);
        }
        
        public int AddCalculatorAmounts(string agencyIdentifier, CalculatorAmounts calculatorAmounts) {
            return base.Channel.AddCalculatorAmounts(agencyIdentifier, calculatorAmounts);
        }
        
        public System.Threading.Tasks.Task<int> AddCalculatorAmountsAsync(string agencyIdentifier, CalculatorAmounts calculatorAmounts) {
            return base.Channel.AddCalculatorAmountsAsync(agencyIdentifier, calculatorAmounts);
        }
        
        public bool UpdateCalculatorAmounts(string agencyIdentifier, CalculatorAmounts calculatorAmounts) {
            return base.Channel.UpdateCalculatorAmounts(agencyIdentifier, calculatorAmounts);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateCalculatorAmountsAsync(string agencyIdentifier, CalculatorAmounts calculatorAmounts) {
            return base.Channel.UpdateCalculatorAmountsAsync(agencyIdentifier, calculatorAmounts);
        }
        
        public CalculatorAmounts GetCurrentCalculatorAmounts(string agencyIdentifier) {
            return base.Channel.GetCurrentCalculatorAmounts(agencyIdentifier);
        }
        
        public System.Threading.Tasks.Task<CalculatorAmounts> GetCurrentCalculatorAmountsAsync(string agencyIdentifier) {
            return base.Channel.GetCurrentCalculatorAmountsAsync(agencyIdentifier);
        }
        
        public CalculatorAmounts GetCalculatorAmountsById(string agencyIdentifier, int calculatorAmountsId) {
            return base.Channel.GetCalculatorAmountsById(agencyIdentifier, calculatorAmountsId);
        }
        
        public System.Threading.Tasks.Task<CalculatorAmounts> GetCalculatorAmountsByIdAsync(string agencyIdentifier, int calculatorAmountsId) {
            return base.Channel.GetCalculatorAmountsByIdAsync(agencyIdentifier, calculatorAmountsId);
        }
        
        public bool RecordHardwareInfo(string agencyIndentifier, HardwareInfo hardwareInfo) {
            return base.Channel.RecordHardwareInfo(agencyIndentifier, hardwareInfo);
        }
        
        public System.Threading.Tasks.Task<bool> RecordHardwareInfoAsync(string agencyIndentifier, HardwareInfo hardwareInfo) {
            return base.Channel.RecordHardwareInfoAsync(agencyIndentifier, hardwareInfo);
        }
        
        public Employee GetEmployeeByMachineName(string machineName) {
            return base.Channel.GetEmployeeByMachineName(machineName);
        }
        
        public System.Threading.Tasks.Task<Employee> GetEmployeeByMachineNameAsync(string machineName) {
            return base.Channel.GetEmployeeByMachineNameAsync(machineName);
        }
        
        public int AddAudit(Audit audit) {
            return base.Channel.AddAudit(audit);
        }
        
        public System.Threading.Tasks.Task<int> AddAuditAsync(Audit audit) {
            return base.Channel.AddAuditAsync(audit);
        }
        
        public int AddFeatureUsage(FeatureUsage featureUsage) {
            return base.Channel.AddFeatureUsage(featureUsage);
        }
        
        public System.Threading.Tasks.Task<int> AddFeatureUsageAsync(FeatureUsage featureUsage) {
            return base.Channel.AddFeatureUsageAsync(featureUsage);
        }
        
        public string GenerateQRWebSSOToken(string agency_Id, string agencyUser_Id) {
            return base.Channel.GenerateQRWebSSOToken(agency_Id, agencyUser_Id);
        }
        
        public System.Threading.Tasks.Task<string> GenerateQRWebSSOTokenAsync(string agency_Id, string agencyUser_Id) {
            return base.Channel.GenerateQRWebSSOTokenAsync(agency_Id, agencyUser_Id);
        }
        
        public int AddPropertyClaim(string agencyIndentifier, Claim claim) {
            return base.Channel.AddPropertyClaim(agencyIndentifier, claim);
        }
        
        public System.Threading.Tasks.Task<int> AddPropertyClaimAsync(string agencyIndentifier, Claim claim) {
            return base.Channel.AddPropertyClaimAsync(agencyIndentifier, claim);
        }
        
        public bool UpdatePropertyClaim(string agencyIndentifier, Claim claim) {
            return base.Channel.UpdatePropertyClaim(agencyIndentifier, claim);
        }
        
        public System.Threading.Tasks.Task<bool> UpdatePropertyClaimAsync(string agencyIndentifier, Claim claim) {
            return base.Channel.UpdatePropertyClaimAsync(agencyIndentifier, claim);
        }
        
        public bool DeletePropertyClaim(string agencyIndentifier, int claimId) {
            return base.Channel.DeletePropertyClaim(agencyIndentifier, claimId);
        }
        
        public System.Threading.Tasks.Task<bool> DeletePropertyClaimAsync(string agencyIndentifier, int claimId) {
            return base.Channel.DeletePropertyClaimAsync(agencyIndentifier, claimId);
        }
        
        public Claim GetPropertyClaim(string agencyIndentifier, int claimId) {
            return base.Channel.GetPropertyClaim(agencyIndentifier, claimId);
        }
        
        public System.Threading.Tasks.Task<Claim> GetPropertyClaimAsync(string agencyIndentifier, int claimId) {
            return base.Channel.GetPropertyClaimAsync(agencyIndentifier, claimId);
        }
        
        public System.Collections.Generic.List<Claim> GetPropertyClaimsByLeadId(string agencyIndentifier, int leadId) {
            return base.Channel.GetPropertyClaimsByLeadId(agencyIndentifier, leadId);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Claim>> GetPropertyClaimsByLeadIdAsync(string agencyIndentifier, int leadId) {
            return base.Channel.GetPropertyClaimsByLeadIdAsync(agencyIndentifier, leadId);
        }
        
        public System.Collections.Generic.List<Claim> GetPropertyClaimsByPropertyId(string agency_Id, int propertyId) {
            return base.Channel.GetPropertyClaimsByPropertyId(agency_Id, propertyId);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Claim>> GetPropertyClaimsByPropertyIdAsync(string agency_Id, int propertyId) {
            return base.Channel.GetPropertyClaimsByPropertyIdAsync(agency_Id, propertyId);
        }
        
        public int AddLeadReminder(string agencyIdentifier, LeadReminder leadReminder) {
            return base.Channel.AddLeadReminder(agencyIdentifier, leadReminder);
        }
        
        public System.Threading.Tasks.Task<int> AddLeadReminderAsync(string agencyIdentifier, LeadReminder leadReminder) {
            return base.Channel.AddLeadReminderAsync(agencyIdentifier, leadReminder);
        }
        
        public bool UpdateLeadReminder(string agencyIdentifier, LeadReminder leadReminder) {
            return base.Channel.UpdateLeadReminder(agencyIdentifier, leadReminder);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateLeadReminderAsync(string agencyIdentifier, LeadReminder leadReminder) {
            return base.Channel.UpdateLeadReminderAsync(agencyIdentifier, leadReminder);
        }
        
        public bool DeleteLeadReminder(string agencyIdentifier, int leadReminderId) {
            return base.Channel.DeleteLeadReminder(agencyIdentifier, leadReminderId);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteLeadReminderAsync(string agencyIdentifier, int leadReminderId) {
            return base.Channel.DeleteLeadReminderAsync(agencyIdentifier, leadReminderId);
        }
        
        public LeadReminder GetLeadReminderById(string agencyIdentifier, int leadReminderId) {
            return base.Channel.GetLeadReminderById(agencyIdentifier, leadReminderId);
        }
        
        public System.Threading.Tasks.Task<LeadReminder> GetLeadReminderByIdAsync(string agencyIdentifier, int leadReminderId) {
            return base.Channel.GetLeadReminderByIdAsync(agencyIdentifier, leadReminderId);
        }
        
        public System.Collections.Generic.List<LeadReminder> GetLeadRemindersByEmailAddress(string agencyIdentifier, string emailAddress) {
            return base.Channel.GetLeadRemindersByEmailAddress(agencyIdentifier, emailAddress);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<LeadReminder>> GetLeadRemindersByEmailAddressAsync(string agencyIdentifier, string emailAddress) {
            return base.Channel.GetLeadRemindersByEmailAddressAsync(agencyIdentifier, emailAddress);
        }
        
        public System.Collections.Generic.List<UnderwritingGuideline> GetUnderwritingGuidelinesByCarrierFormTypeAndState(string carrier_Id, FormType formType, string state) {
            return base.Channel.GetUnderwritingGuidelinesByCarrierFormTypeAndState(carrier_Id, formType, state);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<UnderwritingGuideline>> GetUnderwritingGuidelinesByCarrierFormTypeAndStateAsync(string carrier_Id, FormType formType, string state) {
            return base.Channel.GetUnderwritingGuidelinesByCarrierFormTypeAndStateAsync(carrier_Id, formType, state);
        }
        
        public System.Collections.Generic.List<UnderwritingGuideline> GetUGByCarrierFormTypeAndState(string carrier_Id, FormType formType, string state) {
            return base.Channel.GetUGByCarrierFormTypeAndState(carrier_Id, formType, state);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<UnderwritingGuideline>> GetUGByCarrierFormTypeAndStateAsync(string carrier_Id, FormType formType, string state) {
            return base.Channel.GetUGByCarrierFormTypeAndStateAsync(carrier_Id, formType, state);
        }
        
        public System.Collections.Generic.List<string> GetUGViolationsForLeadAndCarrier(string agency_Id, int leadId, string carrier_Id) {
            return base.Channel.GetUGViolationsForLeadAndCarrier(agency_Id, leadId, carrier_Id);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetUGViolationsForLeadAndCarrierAsync(string agency_Id, int leadId, string carrier_Id) {
            return base.Channel.GetUGViolationsForLeadAndCarrierAsync(agency_Id, leadId, carrier_Id);
        }
        
        public System.Collections.Generic.List<string> GetUGViolationsForLeadAndCarrierByFormTypeAndState(string agency_Id, int leadId, string carrier_Id, FormType formType, string state) {
            return base.Channel.GetUGViolationsForLeadAndCarrierByFormTypeAndState(agency_Id, leadId, carrier_Id, formType, state);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetUGViolationsForLeadAndCarrierByFormTypeAndStateAsync(string agency_Id, int leadId, string carrier_Id, FormType formType, string state) {
            return base.Channel.GetUGViolationsForLeadAndCarrierByFormTypeAndStateAsync(agency_Id, leadId, carrier_Id, formType, state);
        }
        
        public System.Collections.Generic.List<string> GetQuotableSitesForLeadNoUGViolations(string agency_Id, int leadId, LineOfBusiness lineOfBusiness, bool handsFree) {
            return base.Channel.GetQuotableSitesForLeadNoUGViolations(agency_Id, leadId, lineOfBusiness, handsFree);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetQuotableSitesForLeadNoUGViolationsAsync(string agency_Id, int leadId, LineOfBusiness lineOfBusiness, bool handsFree) {
            return base.Channel.GetQuotableSitesForLeadNoUGViolationsAsync(agency_Id, leadId, lineOfBusiness, handsFree);
        }
        
        public int GetUGCountByQRFormField(string formField_Id) {
            return base.Channel.GetUGCountByQRFormField(formField_Id);
        }
        
        public System.Threading.Tasks.Task<int> GetUGCountByQRFormFieldAsync(string formField_Id) {
            return base.Channel.GetUGCountByQRFormFieldAsync(formField_Id);
        }
        
        public int AddQuoteTimeout(QuoteTimeout quoteTimeout) {
            return base.Channel.AddQuoteTimeout(quoteTimeout);
        }
        
        public System.Threading.Tasks.Task<int> AddQuoteTimeoutAsync(QuoteTimeout quoteTimeout) {
            return base.Channel.AddQuoteTimeoutAsync(quoteTimeout);
        }
        
        public System.Collections.Generic.List<QuickLink> GetQuickLinksDisplayInfo(string agencyIdentifier) {
            return base.Channel.GetQuickLinksDisplayInfo(agencyIdentifier);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<QuickLink>> GetQuickLinksDisplayInfoAsync(string agencyIdentifier) {
            return base.Channel.GetQuickLinksDisplayInfoAsync(agencyIdentifier);
        }
        
        public System.Collections.Generic.List<QuickLink> GetMasterQuickLinks() {
            return base.Channel.GetMasterQuickLinks();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<QuickLink>> GetMasterQuickLinksAsync() {
            return base.Channel.GetMasterQuickLinksAsync();
        }
        
        public int AddQuickLink(string agencyIdentifier, QuickLink quickLink) {
            return base.Channel.AddQuickLink(agencyIdentifier, quickLink);
        }
        
        public System.Threading.Tasks.Task<int> AddQuickLinkAsync(string agencyIdentifier, QuickLink quickLink) {
            return base.Channel.AddQuickLinkAsync(agencyIdentifier, quickLink);
        }
        
        public bool DeleteQuickLink(string agencyIdentifier, int quickLinkId) {
            return base.Channel.DeleteQuickLink(agencyIdentifier, quickLinkId);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteQuickLinkAsync(string agencyIdentifier, int quickLinkId) {
            return base.Channel.DeleteQuickLinkAsync(agencyIdentifier, quickLinkId);
        }
        
        public QuickLink GetQuickLinkById(string agencyIdentifier, int quickLinkId) {
            return base.Channel.GetQuickLinkById(agencyIdentifier, quickLinkId);
        }
        
        public System.Threading.Tasks.Task<QuickLink> GetQuickLinkByIdAsync(string agencyIdentifier, int quickLinkId) {
            return base.Channel.GetQuickLinkByIdAsync(agencyIdentifier, quickLinkId);
        }
        
        public bool UpdateQuickLink(string agencyIdentifier, QuickLink quickLink) {
            return base.Channel.UpdateQuickLink(agencyIdentifier, quickLink);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateQuickLinkAsync(string agencyIdentifier, QuickLink quickLink) {
            return base.Channel.UpdateQuickLinkAsync(agencyIdentifier, quickLink);
        }
        
        public VersionInformation GetLatestBelmeRoEarlyAccessVersionInformation() {
            return base.Channel.GetLatestBelmeRoEarlyAccessVersionInformation();
        }
        
        public System.Threading.Tasks.Task<VersionInformation> GetLatestBelmeRoEarlyAccessVersionInformationAsync() {
            return base.Channel.GetLatestBelmeRoEarlyAccessVersionInformationAsync();
        }
        
        public VersionInformation GetLatestBelmeRoReleaseVersionInformation() {
            return base.Channel.GetLatestBelmeRoReleaseVersionInformation();
        }
        
        public System.Threading.Tasks.Task<VersionInformation> GetLatestBelmeRoReleaseVersionInformationAsync() {
            return base.Channel.GetLatestBelmeRoReleaseVersionInformationAsync();
        }
        
        public System.Collections.Generic.List<AgencyUserDefault> GetAgencyUserDefaults(string agencyUser_Id) {
            return base.Channel.GetAgencyUserDefaults(agencyUser_Id);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<AgencyUserDefault>> GetAgencyUserDefaultsAsync(string agencyUser_Id) {
            return base.Channel.GetAgencyUserDefaultsAsync(agencyUser_Id);
        }
        
        public int AddAgencyUserDefault(AgencyUserDefault agencyUserDefault) {
            return base.Channel.AddAgencyUserDefault(agencyUserDefault);
        }
        
        public System.Threading.Tasks.Task<int> AddAgencyUserDefaultAsync(AgencyUserDefault agencyUserDefault) {
            return base.Channel.AddAgencyUserDefaultAsync(agencyUserDefault);
        }
        
        public bool UpdateAgencyUserDefault(AgencyUserDefault agencyUserDefault) {
            return base.Channel.UpdateAgencyUserDefault(agencyUserDefault);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateAgencyUserDefaultAsync(AgencyUserDefault agencyUserDefault) {
            return base.Channel.UpdateAgencyUserDefaultAsync(agencyUserDefault);
        }
        
        public bool DeleteAgencyUserDefault(int id) {
            return base.Channel.DeleteAgencyUserDefault(id);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteAgencyUserDefaultAsync(int id) {
            return base.Channel.DeleteAgencyUserDefaultAsync(id);
        }
        
        public bool SaveAgencyUserDefaults(System.Collections.Generic.List<AgencyUserDefault> agencyUserDefaults) {
            return base.Channel.SaveAgencyUserDefaults(agencyUserDefaults);
        }
        
        public System.Threading.Tasks.Task<bool> SaveAgencyUserDefaultsAsync(System.Collections.Generic.List<AgencyUserDefault> agencyUserDefaults) {
            return base.Channel.SaveAgencyUserDefaultsAsync(agencyUserDefaults);
        }
        
        public QuoteSummarySettings GetQuoteSummarySettings(string agencyUser_Id) {
            return base.Channel.GetQuoteSummarySettings(agencyUser_Id);
        }
        
        public System.Threading.Tasks.Task<QuoteSummarySettings> GetQuoteSummarySettingsAsync(string agencyUser_Id) {
            return base.Channel.GetQuoteSummarySettingsAsync(agencyUser_Id);
        }
        
        public string AddQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings) {
            return base.Channel.AddQuoteSummarySettings(quoteSummarySettings);
        }
        
        public System.Threading.Tasks.Task<string> AddQuoteSummarySettingsAsync(QuoteSummarySettings quoteSummarySettings) {
            return base.Channel.AddQuoteSummarySettingsAsync(quoteSummarySettings);
        }
        
        public bool UpdateQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings) {
            return base.Channel.UpdateQuoteSummarySettings(quoteSummarySettings);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateQuoteSummarySettingsAsync(QuoteSummarySettings quoteSummarySettings) {
            return base.Channel.UpdateQuoteSummarySettingsAsync(quoteSummarySettings);
        }
        
        public int UploadCarrierLog(CarrierLog carrierLog) {
            return base.Channel.UploadCarrierLog(carrierLog);
        }
        
        public System.Threading.Tasks.Task<int> UploadCarrierLogAsync(CarrierLog carrierLog) {
            return base.Channel.UploadCarrierLogAsync(carrierLog);
        }
        
        public int UploadCountyAppraiserLog(CountyAppraiserLog countyAppraiserLog) {
            return base.Channel.UploadCountyAppraiserLog(countyAppraiserLog);
        }
        
        public System.Threading.Tasks.Task<int> UploadCountyAppraiserLogAsync(CountyAppraiserLog countyAppraiserLog) {
            return base.Channel.UploadCountyAppraiserLogAsync(countyAppraiserLog);
        }
        
        public API_Token GetAPI_Token(System.Guid endpoint_id) {
            return base.Channel.GetAPI_Token(endpoint_id);
        }
        
        public System.Threading.Tasks.Task<API_Token> GetAPI_TokenAsync(System.Guid endpoint_id) {
            return base.Channel.GetAPI_TokenAsync(endpoint_id);
        }
        
        public API_Token GetAPI_TokenBySiteLogin(System.Guid endpoint_id, System.Guid siteLogin_Id) {
            return base.Channel.GetAPI_TokenBySiteLogin(endpoint_id, siteLogin_Id);
        }
        
        public System.Threading.Tasks.Task<API_Token> GetAPI_TokenBySiteLoginAsync(System.Guid endpoint_id, System.Guid siteLogin_Id) {
            return base.Channel.GetAPI_TokenBySiteLoginAsync(endpoint_id, siteLogin_Id);
        }
        
        public int AddAPI_Token(API_Token token) {
            return base.Channel.AddAPI_Token(token);
        }
        
        public System.Threading.Tasks.Task<int> AddAPI_TokenAsync(API_Token token) {
            return base.Channel.AddAPI_TokenAsync(token);
        }
        
        public VerifyAddressResponse UspsVerifyAddress(VerifyAddressRequest verifyAddressRequest) {
            return base.Channel.UspsVerifyAddress(verifyAddressRequest);
        }
        
        public System.Threading.Tasks.Task<VerifyAddressResponse> UspsVerifyAddressAsync(VerifyAddressRequest verifyAddressRequest) {
            return base.Channel.UspsVerifyAddressAsync(verifyAddressRequest);
        }
        
        public System.Collections.Generic.List<LexisNexisOrderSummary> GetLexisNexisOrderSummariesToDate(string agency_Id, string startDate) {
            return base.Channel.GetLexisNexisOrderSummariesToDate(agency_Id, startDate);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<LexisNexisOrderSummary>> GetLexisNexisOrderSummariesToDateAsync(string agency_Id, string startDate) {
            return base.Channel.GetLexisNexisOrderSummariesToDateAsync(agency_Id, startDate);
        }
        
        public string QRHash(string plainString) {
            return base.Channel.QRHash(plainString);
        }
        
        public System.Threading.Tasks.Task<string> QRHashAsync(string plainString) {
            return base.Channel.QRHashAsync(plainString);
        }
        
        public string QRUnhash(string hashString) {
            return base.Channel.QRUnhash(hashString);
        }
        
        public System.Threading.Tasks.Task<string> QRUnhashAsync(string hashString) {
            return base.Channel.QRUnhashAsync(hashString);
        }
        
        public System.Collections.Generic.List<CarrierDefault> GetAllCarrierDefaults(string agencyUser_Id) {
            return base.Channel.GetAllCarrierDefaults(agencyUser_Id);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<CarrierDefault>> GetAllCarrierDefaultsAsync(string agencyUser_Id) {
            return base.Channel.GetAllCarrierDefaultsAsync(agencyUser_Id);
        }
        
        public System.Collections.Generic.List<CarrierDefault> GetCarrierDefaults(string agencyUser_Id, string carrier_Id) {
            return base.Channel.GetCarrierDefaults(agencyUser_Id, carrier_Id);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<CarrierDefault>> GetCarrierDefaultsAsync(string agencyUser_Id, string carrier_Id) {
            return base.Channel.GetCarrierDefaultsAsync(agencyUser_Id, carrier_Id);
        }
        
        public int AddCarrierDefault(CarrierDefault carrierDefault) {
            return base.Channel.AddCarrierDefault(carrierDefault);
        }
        
        public System.Threading.Tasks.Task<int> AddCarrierDefaultAsync(CarrierDefault carrierDefault) {
            return base.Channel.AddCarrierDefaultAsync(carrierDefault);
        }
        
        public bool UpdateCarrierDefault(CarrierDefault carrierDefault) {
            return base.Channel.UpdateCarrierDefault(carrierDefault);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateCarrierDefaultAsync(CarrierDefault carrierDefault) {
            return base.Channel.UpdateCarrierDefaultAsync(carrierDefault);
        }
        
        public bool DeleteCarrierDefault(int id) {
            return base.Channel.DeleteCarrierDefault(id);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteCarrierDefaultAsync(int id) {
            return base.Channel.DeleteCarrierDefaultAsync(id);
        }
        
        public bool SaveCarrierDefaults(System.Collections.Generic.List<CarrierDefault> carrierDefaults) {
            return base.Channel.SaveCarrierDefaults(carrierDefaults);
        }
        
        public System.Threading.Tasks.Task<bool> SaveCarrierDefaultsAsync(System.Collections.Generic.List<CarrierDefault> carrierDefaults) {
            return base.Channel.SaveCarrierDefaultsAsync(carrierDefaults);
        }
        
        public string GetOverlayURL(string agency_id) {
            return base.Channel.GetOverlayURL(agency_id);
        }
        
        public System.Threading.Tasks.Task<string> GetOverlayURLAsync(string agency_id) {
            return base.Channel.GetOverlayURLAsync(agency_id);
        }
        
        public System.Collections.Generic.List<DataOneAuto> GetDataOneAutosByVIN(string vin) {
            return base.Channel.GetDataOneAutosByVIN(vin);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<DataOneAuto>> GetDataOneAutosByVINAsync(string vin) {
            return base.Channel.GetDataOneAutosByVINAsync(vin);
        }
        
        public int SaveDataOneAuto(DataOneAuto dataOneAuto) {
            return base.Channel.SaveDataOneAuto(dataOneAuto);
        }
        
        public System.Threading.Tasks.Task<int> SaveDataOneAutoAsync(DataOneAuto dataOneAuto) {
            return base.Channel.SaveDataOneAutoAsync(dataOneAuto);
        }
        
        public System.Collections.Generic.List<string> GetDataOneAutoMakes(string year) {
            return base.Channel.GetDataOneAutoMakes(year);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetDataOneAutoMakesAsync(string year) {
            return base.Channel.GetDataOneAutoMakesAsync(year);
        }
        
        public System.Collections.Generic.List<string> GetDataOneAutoModels(string year, string make) {
            return base.Channel.GetDataOneAutoModels(year, make);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetDataOneAutoModelsAsync(string year, string make) {
            return base.Channel.GetDataOneAutoModelsAsync(year, make);
        }
        
        public System.Collections.Generic.List<string> GetDataOneAutoStyles(string year, string make, string model) {
            return base.Channel.GetDataOneAutoStyles(year, make, model);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetDataOneAutoStylesAsync(string year, string make, string model) {
            return base.Channel.GetDataOneAutoStylesAsync(year, make, model);
        }
        
        public System.Collections.Generic.List<DataOneAuto> GetDataOneAutos(string year, string make, string model, string style) {
            return base.Channel.GetDataOneAutos(year, make, model, style);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<DataOneAuto>> GetDataOneAutosAsync(string year, string make, string model, string style) {
            return base.Channel.GetDataOneAutosAsync(year, make, model, style);
        }
        
        public AttomDataResponse AttomDataPropertyInformationLookUp(AttomDataRequest attomDataRequest) {
            return base.Channel.AttomDataPropertyInformationLookUp(attomDataRequest);
        }
        
        public System.Threading.Tasks.Task<AttomDataResponse> AttomDataPropertyInformationLookUpAsync(AttomDataRequest attomDataRequest) {
            return base.Channel.AttomDataPropertyInformationLookUpAsync(attomDataRequest);
        }
        
        public AttomDataResponse CheckAttomDataPropertyInfortmationLookupAlreadyRun(AttomDataRequest attomDataRequest) {
            return base.Channel.CheckAttomDataPropertyInfortmationLookupAlreadyRun(attomDataRequest);
        }
        
        public System.Threading.Tasks.Task<AttomDataResponse> CheckAttomDataPropertyInfortmationLookupAlreadyRunAsync(AttomDataRequest attomDataRequest) {
            return base.Channel.CheckAttomDataPropertyInfortmationLookupAlreadyRunAsync(attomDataRequest);
        }
        
        public LatLongResponse GetAttomDataLatLong(LatLongRequest LatLongRequest) {
            return base.Channel.GetAttomDataLatLong(LatLongRequest);
        }
        
        public System.Threading.Tasks.Task<LatLongResponse> GetAttomDataLatLongAsync(LatLongRequest LatLongRequest) {
            return base.Channel.GetAttomDataLatLongAsync(LatLongRequest);
        }
        
        public string GetCarrierURL(string carrier_Id, string state, System.Nullable<FormType> formType, string agency_Id, string agencyUser_Id, string carrierLoginUserName) {
            return base.Channel.GetCarrierURL(carrier_Id, state, formType, agency_Id, agencyUser_Id, carrierLoginUserName);
        }
        
        public System.Threading.Tasks.Task<string> GetCarrierURLAsync(string carrier_Id, string state, System.Nullable<FormType> formType, string agency_Id, string agencyUser_Id, string carrierLoginUserName) {
            return base.Channel.GetCarrierURLAsync(carrier_Id, state, formType, agency_Id, agencyUser_Id, carrierLoginUserName);
        }
        
        public System.Collections.Generic.List<string> GetNaicCarriers() {
            return base.Channel.GetNaicCarriers();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetNaicCarriersAsync() {
            return base.Channel.GetNaicCarriersAsync();
        }
        
        public System.Collections.Generic.List<string> GetNaicCarriersByLineOfBusiness(LineOfBusiness lineOfBusiness) {
            return base.Channel.GetNaicCarriersByLineOfBusiness(lineOfBusiness);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetNaicCarriersByLineOfBusinessAsync(LineOfBusiness lineOfBusiness) {
            return base.Channel.GetNaicCarriersByLineOfBusinessAsync(lineOfBusiness);
        }
        
        public System.Collections.Generic.List<string> GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness lineOfBusiness, string state) {
            return base.Channel.GetNaicCarriersByLineOfBusinessAndState(lineOfBusiness, state);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetNaicCarriersByLineOfBusinessAndStateAsync(LineOfBusiness lineOfBusiness, string state) {
            return base.Channel.GetNaicCarriersByLineOfBusinessAndStateAsync(lineOfBusiness, state);
        }
        
        public System.Collections.Generic.List<string> GetQuotableSitesForLead(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, bool handsFree) {
            return base.Channel.GetQuotableSitesForLead(agencyIdentifier, leadId, lineOfBusiness, handsFree);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetQuotableSitesForLeadAsync(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, bool handsFree) {
            return base.Channel.GetQuotableSitesForLeadAsync(agencyIdentifier, leadId, lineOfBusiness, handsFree);
        }
        
        public System.Collections.Generic.List<string> GetQuotableSitesByFormTypeAndState(string agencyIdentifier, FormType formType, string state, bool handsFree) {
            return base.Channel.GetQuotableSitesByFormTypeAndState(agencyIdentifier, formType, state, handsFree);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetQuotableSitesByFormTypeAndStateAsync(string agencyIdentifier, FormType formType, string state, bool handsFree) {
            return base.Channel.GetQuotableSitesByFormTypeAndStateAsync(agencyIdentifier, formType, state, handsFree);
        }
        
        public System.Collections.Generic.List<string> GetAllQuotableSites(string agencyIdentifier, LineOfBusiness lineOfBusiness, bool handsFree) {
            return base.Channel.GetAllQuotableSites(agencyIdentifier, lineOfBusiness, handsFree);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAllQuotableSitesAsync(string agencyIdentifier, LineOfBusiness lineOfBusiness, bool handsFree) {
            return base.Channel.GetAllQuotableSitesAsync(agencyIdentifier, lineOfBusiness, handsFree);
        }
        
        public QRLead GetQRLeadByLeadId(string agency_id, int leadId) {
            return base.Channel.GetQRLeadByLeadId(agency_id, leadId);
        }
        
        public System.Threading.Tasks.Task<QRLead> GetQRLeadByLeadIdAsync(string agency_id, int leadId) {
            return base.Channel.GetQRLeadByLeadIdAsync(agency_id, leadId);
        }
        
        public int AddQuoteCallback(QuoteCallback quoteCallback) {
            return base.Channel.AddQuoteCallback(quoteCallback);
        }
        
        public System.Threading.Tasks.Task<int> AddQuoteCallbackAsync(QuoteCallback quoteCallback) {
            return base.Channel.AddQuoteCallbackAsync(quoteCallback);
        }
        
        public QuoteCallback GetQuoteCallbackByReferenceId(string callbackReferenceId) {
            return base.Channel.GetQuoteCallbackByReferenceId(callbackReferenceId);
        }
        
        public System.Threading.Tasks.Task<QuoteCallback> GetQuoteCallbackByReferenceIdAsync(string callbackReferenceId) {
            return base.Channel.GetQuoteCallbackByReferenceIdAsync(callbackReferenceId);
        }
        
        public int AddApiLog(ApiLog apiLog) {
            return base.Channel.AddApiLog(apiLog);
        }
        
        public System.Threading.Tasks.Task<int> AddApiLogAsync(ApiLog apiLog) {
            return base.Channel.AddApiLogAsync(apiLog);
        }
        
        public void UpdateApiLogCallback(ApiLog apiLog) {
            base.Channel.UpdateApiLogCallback(apiLog);
        }
        
        public System.Threading.Tasks.Task UpdateApiLogCallbackAsync(ApiLog apiLog) {
            return base.Channel.UpdateApiLogCallbackAsync(apiLog);
        }
        
        public string GetApiRequestBodyByCallbackReferenceId(string callbackReferenceId) {
            return base.Channel.GetApiRequestBodyByCallbackReferenceId(callbackReferenceId);
        }
        
        public System.Threading.Tasks.Task<string> GetApiRequestBodyByCallbackReferenceIdAsync(string callbackReferenceId) {
            return base.Channel.GetApiRequestBodyByCallbackReferenceIdAsync(callbackReferenceId);
        }
        
        public string GetPrinoNoUrl(string agency_Id) {
            return base.Channel.GetPrinoNoUrl(agency_Id);
        }
        
        public System.Threading.Tasks.Task<string> GetPrinoNoUrlAsync(string agency_Id) {
            return base.Channel.GetPrinoNoUrlAsync(agency_Id);
        }
        
        public AdvancedSearchResult PerformAdvancedSearch(AdvancedSearchRequest advancedSearchRequest) {
            return base.Channel.PerformAdvancedSearch(advancedSearchRequest);
        }
        
        public System.Threading.Tasks.Task<AdvancedSearchResult> PerformAdvancedSearchAsync(AdvancedSearchRequest advancedSearchRequest) {
            return base.Channel.PerformAdvancedSearchAsync(advancedSearchRequest);
        }
        
        public bool SendSystemEmail(SystemEmailRequest systemEmailRequest) {
            return base.Channel.SendSystemEmail(systemEmailRequest);
        }
        
        public System.Threading.Tasks.Task<bool> SendSystemEmailAsync(SystemEmailRequest systemEmailRequest) {
            return base.Channel.SendSystemEmailAsync(systemEmailRequest);
        }
        
        public string GetPublicIP() {
            return base.Channel.GetPublicIP();
        }
        
        public System.Threading.Tasks.Task<string> GetPublicIPAsync() {
            return base.Channel.GetPublicIPAsync();
        }
        
        public int SaveSiteCookies(SiteCookie siteCookie) {
            return base.Channel.SaveSiteCookies(siteCookie);
        }
        
        public System.Threading.Tasks.Task<int> SaveSiteCookiesAsync(SiteCookie siteCookie) {
            return base.Channel.SaveSiteCookiesAsync(siteCookie);
        }
        
        public SiteCookie GetSiteCookies(string SiteLogin_Id) {
            return base.Channel.GetSiteCookies(SiteLogin_Id);
        }
        
        public System.Threading.Tasks.Task<SiteCookie> GetSiteCookiesAsync(string SiteLogin_Id) {
            return base.Channel.GetSiteCookiesAsync(SiteLogin_Id);
        }
        
        public System.Collections.Generic.List<BotSubmission> GetBotQueueByAgency(string agency_Id) {
            return base.Channel.GetBotQueueByAgency(agency_Id);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<BotSubmission>> GetBotQueueByAgencyAsync(string agency_Id) {
            return base.Channel.GetBotQueueByAgencyAsync(agency_Id);
        }
        
        public System.Collections.Generic.List<BotSubmission> GetBotQueueByAgencyUser(string agencyUser_Id) {
            return base.Channel.GetBotQueueByAgencyUser(agencyUser_Id);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<BotSubmission>> GetBotQueueByAgencyUserAsync(string agencyUser_Id) {
            return base.Channel.GetBotQueueByAgencyUserAsync(agencyUser_Id);
        }
        
        public BotSubmission GetBotSubmission(string submission_Id) {
            return base.Channel.GetBotSubmission(submission_Id);
        }
        
        public System.Threading.Tasks.Task<BotSubmission> GetBotSubmissionAsync(string submission_Id) {
            return base.Channel.GetBotSubmissionAsync(submission_Id);
        }
        
        public string GetBotSubmissionStatus(string submission_Id) {
            return base.Channel.GetBotSubmissionStatus(submission_Id);
        }
        
        public System.Threading.Tasks.Task<string> GetBotSubmissionStatusAsync(string submission_Id) {
            return base.Channel.GetBotSubmissionStatusAsync(submission_Id);
        }
        
        public BotSubmissionResult AddToBotQueue(BotSubmission submission) {
            return base.Channel.AddToBotQueue(submission);
        }
        
        public System.Threading.Tasks.Task<BotSubmissionResult> AddToBotQueueAsync(BotSubmission submission) {
            return base.Channel.AddToBotQueueAsync(submission);
        }
        
        public System.Collections.Generic.List<BotSubmissionResult> AddBatchToBotQueue(System.Collections.Generic.List<BotSubmission> submissions) {
            return base.Channel.AddBatchToBotQueue(submissions);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<BotSubmissionResult>> AddBatchToBotQueueAsync(System.Collections.Generic.List<BotSubmission> submissions) {
            return base.Channel.AddBatchToBotQueueAsync(submissions);
        }
        
        public bool DeleteBotSubmission(string submission_Id) {
            return base.Channel.DeleteBotSubmission(submission_Id);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteBotSubmissionAsync(string submission_Id) {
            return base.Channel.DeleteBotSubmissionAsync(submission_Id);
        }
        
        public bool DeleteBotSubmissionSeries(string series_Id) {
            return base.Channel.DeleteBotSubmissionSeries(series_Id);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteBotSubmissionSeriesAsync(string series_Id) {
            return base.Channel.DeleteBotSubmissionSeriesAsync(series_Id);
        }
        
        public BotSubmission GetNextBotSubmissionInQueue(BotConfig config) {
            return base.Channel.GetNextBotSubmissionInQueue(config);
        }
        
        public System.Threading.Tasks.Task<BotSubmission> GetNextBotSubmissionInQueueAsync(BotConfig config) {
            return base.Channel.GetNextBotSubmissionInQueueAsync(config);
        }
        
        public bool UpdateBotSubmission(BotSubmissionUpdate submissionUpdate) {
            return base.Channel.UpdateBotSubmission(submissionUpdate);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateBotSubmissionAsync(BotSubmissionUpdate submissionUpdate) {
            return base.Channel.UpdateBotSubmissionAsync(submissionUpdate);
        }
        
        public System.Guid CreateBotSubmissionReport(BotSubmissionReport botSubmissionReport) {
            return base.Channel.CreateBotSubmissionReport(botSubmissionReport);
        }
        
        public System.Threading.Tasks.Task<System.Guid> CreateBotSubmissionReportAsync(BotSubmissionReport botSubmissionReport) {
            return base.Channel.CreateBotSubmissionReportAsync(botSubmissionReport);
        }
        
        public System.Collections.Generic.List<BotSubmissionReport> GetBotSubmissionReports(string guidIdentifier) {
            return base.Channel.GetBotSubmissionReports(guidIdentifier);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<BotSubmissionReport>> GetBotSubmissionReportsAsync(string guidIdentifier) {
            return base.Channel.GetBotSubmissionReportsAsync(guidIdentifier);
        }
        
        public bool DeleteBotSubmissionReport(string report_Id) {
            return base.Channel.DeleteBotSubmissionReport(report_Id);
        }
        
        public System.Threading.Tasks.Task<bool> DeleteBotSubmissionReportAsync(string report_Id) {
            return base.Channel.DeleteBotSubmissionReportAsync(report_Id);
        }
        
        public bool UpdateBotSubmissionReportName(BotSubmissionReport botSubmissionReport) {
            return base.Channel.UpdateBotSubmissionReportName(botSubmissionReport);
        }
        
        public System.Threading.Tasks.Task<bool> UpdateBotSubmissionReportNameAsync(BotSubmissionReport botSubmissionReport) {
            return base.Channel.UpdateBotSubmissionReportNameAsync(botSubmissionReport);
        }
        
        public bool IsCentralized(string centralTableName, string agency_Id) {
            return base.Channel.IsCentralized(centralTableName, agency_Id);
        }
        
        public System.Threading.Tasks.Task<bool> IsCentralizedAsync(string centralTableName, string agency_Id) {
            return base.Channel.IsCentralizedAsync(centralTableName, agency_Id);
        }
        
        public System.Collections.Generic.List<CarrierLoginInfo> GetFranchiseLogins(string franchiseService_Id, string siteName) {
            return base.Channel.GetFranchiseLogins(franchiseService_Id, siteName);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<CarrierLoginInfo>> GetFranchiseLoginsAsync(string franchiseService_Id, string siteName) {
            return base.Channel.GetFranchiseLoginsAsync(franchiseService_Id, siteName);
        }
        
        public System.Collections.Generic.List<CarrierLoginInfo> GetAllActiveLogins(string agency_Id, string userEmail, bool allUsers, bool franchise) {
            return base.Channel.GetAllActiveLogins(agency_Id, userEmail, allUsers, franchise);
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.List<CarrierLoginInfo>> GetAllActiveLoginsAsync(string agency_Id, string userEmail, bool allUsers, bool franchise) {
            return base.Channel.GetAllActiveLoginsAsync(agency_Id, userEmail, allUsers, franchise);
        }
        
        public CarrierLoginInfo GetLoginById(string agency_Id, int id) {
            return base.Channel.GetLoginById(agency_Id, id);
        }
        
        public System.Threading.Tasks.Task<CarrierLoginInfo> GetLoginByIdAsync(string agency_Id, int id) {
            return base.Channel.GetLoginByIdAsync(agency_Id, id);
        }
        
        public CarrierLoginInfo GetLoginBySiteLoginId(string agency_Id, string siteLogin_Id) {
            return base.Channel.GetLoginBySiteLoginId(agency_Id, siteLogin_Id);
        }
        
        public System.Threading.Tasks.Task<CarrierLoginInfo> GetLoginBySiteLoginIdAsync(string agency_Id, string siteLogin_Id) {
            return base.Channel.GetLoginBySiteLoginIdAsync(agency_Id, siteLogin_Id);
        }
        
        public string GetPermitSiteURL(Address address) {
            return base.Channel.GetPermitSiteURL(address);
        }
        
        public System.Threading.Tasks.Task<string> GetPermitSiteURLAsync(Address address) {
            return base.Channel.GetPermitSiteURLAsync(address);
        }
    }
}
