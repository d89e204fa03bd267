namespace CyviRix.EllaNia {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataOneAuto", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public class DataOneAuto : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BODY_SUBTYPEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BODY_TYPEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CURB_WEIGHTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEF_ENGINE_ASPIRATIONField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEF_ENGINE_BLOCKField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEF_ENGINE_CYLINDERSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEF_ENGINE_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEF_ENGINE_SIZEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEF_TRANS_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEF_TRANS_SPEEDSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DEF_TRANS_TYPEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DOORSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DRIVE_TYPEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ENGINE_SIZE_UOMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FUEL_TYPEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FULL_FAKE_VINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GROSS_VEHICLE_WEIGHT_RATINGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GVW_RANGEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HEIGHTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LENGTHField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MAKEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MAX_PAYLOADField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MODELField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MSRPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PLANTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RESTRAINT_TYPEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string STYLEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TMP_TANK1_GALField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TMP_WHEEL_DIAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TONNAGEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TRIMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VEHICLE_TYPEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VIN_PATTERNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WHEELBASEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WIDTHField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YEARField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BODY_SUBTYPE {
            get {
                return this.BODY_SUBTYPEField;
            }
            set {
                if ((object.ReferenceEquals(this.BODY_SUBTYPEField, value) != true)) {
                    this.BODY_SUBTYPEField = value;
                    this.RaisePropertyChanged("BODY_SUBTYPE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BODY_TYPE {
            get {
                return this.BODY_TYPEField;
            }
            set {
                if ((object.ReferenceEquals(this.BODY_TYPEField, value) != true)) {
                    this.BODY_TYPEField = value;
                    this.RaisePropertyChanged("BODY_TYPE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CURB_WEIGHT {
            get {
                return this.CURB_WEIGHTField;
            }
            set {
                if ((object.ReferenceEquals(this.CURB_WEIGHTField, value) != true)) {
                    this.CURB_WEIGHTField = value;
                    this.RaisePropertyChanged("CURB_WEIGHT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DEF_ENGINE_ASPIRATION {
            get {
                return this.DEF_ENGINE_ASPIRATIONField;
            }
            set {
                if ((object.ReferenceEquals(this.DEF_ENGINE_ASPIRATIONField, value) != true)) {
                    this.DEF_ENGINE_ASPIRATIONField = value;
                    this.RaisePropertyChanged("DEF_ENGINE_ASPIRATION");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DEF_ENGINE_BLOCK {
            get {
                return this.DEF_ENGINE_BLOCKField;
            }
            set {
                if ((object.ReferenceEquals(this.DEF_ENGINE_BLOCKField, value) != true)) {
                    this.DEF_ENGINE_BLOCKField = value;
                    this.RaisePropertyChanged("DEF_ENGINE_BLOCK");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DEF_ENGINE_CYLINDERS {
            get {
                return this.DEF_ENGINE_CYLINDERSField;
            }
            set {
                if ((object.ReferenceEquals(this.DEF_ENGINE_CYLINDERSField, value) != true)) {
                    this.DEF_ENGINE_CYLINDERSField = value;
                    this.RaisePropertyChanged("DEF_ENGINE_CYLINDERS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DEF_ENGINE_ID {
            get {
                return this.DEF_ENGINE_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.DEF_ENGINE_IDField, value) != true)) {
                    this.DEF_ENGINE_IDField = value;
                    this.RaisePropertyChanged("DEF_ENGINE_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DEF_ENGINE_SIZE {
            get {
                return this.DEF_ENGINE_SIZEField;
            }
            set {
                if ((object.ReferenceEquals(this.DEF_ENGINE_SIZEField, value) != true)) {
                    this.DEF_ENGINE_SIZEField = value;
                    this.RaisePropertyChanged("DEF_ENGINE_SIZE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DEF_TRANS_ID {
            get {
                return this.DEF_TRANS_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.DEF_TRANS_IDField, value) != true)) {
                    this.DEF_TRANS_IDField = value;
                    this.RaisePropertyChanged("DEF_TRANS_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DEF_TRANS_SPEEDS {
            get {
                return this.DEF_TRANS_SPEEDSField;
            }
            set {
                if ((object.ReferenceEquals(this.DEF_TRANS_SPEEDSField, value) != true)) {
                    this.DEF_TRANS_SPEEDSField = value;
                    this.RaisePropertyChanged("DEF_TRANS_SPEEDS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DEF_TRANS_TYPE {
            get {
                return this.DEF_TRANS_TYPEField;
            }
            set {
                if ((object.ReferenceEquals(this.DEF_TRANS_TYPEField, value) != true)) {
                    this.DEF_TRANS_TYPEField = value;
                    this.RaisePropertyChanged("DEF_TRANS_TYPE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DOORS {
            get {
                return this.DOORSField;
            }
            set {
                if ((object.ReferenceEquals(this.DOORSField, value) != true)) {
                    this.DOORSField = value;
                    this.RaisePropertyChanged("DOORS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DRIVE_TYPE {
            get {
                return this.DRIVE_TYPEField;
            }
            set {
                if ((object.ReferenceEquals(this.DRIVE_TYPEField, value) != true)) {
                    this.DRIVE_TYPEField = value;
                    this.RaisePropertyChanged("DRIVE_TYPE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ENGINE_SIZE_UOM {
            get {
                return this.ENGINE_SIZE_UOMField;
            }
            set {
                if ((object.ReferenceEquals(this.ENGINE_SIZE_UOMField, value) != true)) {
                    this.ENGINE_SIZE_UOMField = value;
                    this.RaisePropertyChanged("ENGINE_SIZE_UOM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FUEL_TYPE {
            get {
                return this.FUEL_TYPEField;
            }
            set {
                if ((object.ReferenceEquals(this.FUEL_TYPEField, value) != true)) {
                    this.FUEL_TYPEField = value;
                    this.RaisePropertyChanged("FUEL_TYPE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FULL_FAKE_VIN {
            get {
                return this.FULL_FAKE_VINField;
            }
            set {
                if ((object.ReferenceEquals(this.FULL_FAKE_VINField, value) != true)) {
                    this.FULL_FAKE_VINField = value;
                    this.RaisePropertyChanged("FULL_FAKE_VIN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GROSS_VEHICLE_WEIGHT_RATING {
            get {
                return this.GROSS_VEHICLE_WEIGHT_RATINGField;
            }
            set {
                if ((object.ReferenceEquals(this.GROSS_VEHICLE_WEIGHT_RATINGField, value) != true)) {
                    this.GROSS_VEHICLE_WEIGHT_RATINGField = value;
                    this.RaisePropertyChanged("GROSS_VEHICLE_WEIGHT_RATING");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GVW_RANGE {
            get {
                return this.GVW_RANGEField;
            }
            set {
                if ((object.ReferenceEquals(this.GVW_RANGEField, value) != true)) {
                    this.GVW_RANGEField = value;
                    this.RaisePropertyChanged("GVW_RANGE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HEIGHT {
            get {
                return this.HEIGHTField;
            }
            set {
                if ((object.ReferenceEquals(this.HEIGHTField, value) != true)) {
                    this.HEIGHTField = value;
                    this.RaisePropertyChanged("HEIGHT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LENGTH {
            get {
                return this.LENGTHField;
            }
            set {
                if ((object.ReferenceEquals(this.LENGTHField, value) != true)) {
                    this.LENGTHField = value;
                    this.RaisePropertyChanged("LENGTH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MAKE {
            get {
                return this.MAKEField;
            }
            set {
                if ((object.ReferenceEquals(this.MAKEField, value) != true)) {
                    this.MAKEField = value;
                    this.RaisePropertyChanged("MAKE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MAX_PAYLOAD {
            get {
                return this.MAX_PAYLOADField;
            }
            set {
                if ((object.ReferenceEquals(this.MAX_PAYLOADField, value) != true)) {
                    this.MAX_PAYLOADField = value;
                    this.RaisePropertyChanged("MAX_PAYLOAD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MODEL {
            get {
                return this.MODELField;
            }
            set {
                if ((object.ReferenceEquals(this.MODELField, value) != true)) {
                    this.MODELField = value;
                    this.RaisePropertyChanged("MODEL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MSRP {
            get {
                return this.MSRPField;
            }
            set {
                if ((object.ReferenceEquals(this.MSRPField, value) != true)) {
                    this.MSRPField = value;
                    this.RaisePropertyChanged("MSRP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PLANT {
            get {
                return this.PLANTField;
            }
            set {
                if ((object.ReferenceEquals(this.PLANTField, value) != true)) {
                    this.PLANTField = value;
                    this.RaisePropertyChanged("PLANT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RESTRAINT_TYPE {
            get {
                return this.RESTRAINT_TYPEField;
            }
            set {
                if ((object.ReferenceEquals(this.RESTRAINT_TYPEField, value) != true)) {
                    this.RESTRAINT_TYPEField = value;
                    this.RaisePropertyChanged("RESTRAINT_TYPE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string STYLE {
            get {
                return this.STYLEField;
            }
            set {
                if ((object.ReferenceEquals(this.STYLEField, value) != true)) {
                    this.STYLEField = value;
                    this.RaisePropertyChanged("STYLE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TMP_TANK1_GAL {
            get {
                return this.TMP_TANK1_GALField;
            }
            set {
                if ((object.ReferenceEquals(this.TMP_TANK1_GALField, value) != true)) {
                    this.TMP_TANK1_GALField = value;
                    this.RaisePropertyChanged("TMP_TANK1_GAL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TMP_WHEEL_DIA {
            get {
                return this.TMP_WHEEL_DIAField;
            }
            set {
                if ((object.ReferenceEquals(this.TMP_WHEEL_DIAField, value) != true)) {
                    this.TMP_WHEEL_DIAField = value;
                    this.RaisePropertyChanged("TMP_WHEEL_DIA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TONNAGE {
            get {
                return this.TONNAGEField;
            }
            set {
                if ((object.ReferenceEquals(this.TONNAGEField, value) != true)) {
                    this.TONNAGEField = value;
                    this.RaisePropertyChanged("TONNAGE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TRIM {
            get {
                return this.TRIMField;
            }
            set {
                if ((object.ReferenceEquals(this.TRIMField, value) != true)) {
                    this.TRIMField = value;
                    this.RaisePropertyChanged("TRIM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VEHICLE_TYPE {
            get {
                return this.VEHICLE_TYPEField;
            }
            set {
                if ((object.ReferenceEquals(this.VEHICLE_TYPEField, value) != true)) {
                    this.VEHICLE_TYPEField = value;
                    this.RaisePropertyChanged("VEHICLE_TYPE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VIN_PATTERN {
            get {
                return this.VIN_PATTERNField;
            }
            set {
                if ((object.ReferenceEquals(this.VIN_PATTERNField, value) != true)) {
                    this.VIN_PATTERNField = value;
                    this.RaisePropertyChanged("VIN_PATTERN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WHEELBASE {
            get {
                return this.WHEELBASEField;
            }
            set {
                if ((object.ReferenceEquals(this.WHEELBASEField, value) != true)) {
                    this.WHEELBASEField = value;
                    this.RaisePropertyChanged("WHEELBASE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WIDTH {
            get {
                return this.WIDTHField;
            }
            set {
                if ((object.ReferenceEquals(this.WIDTHField, value) != true)) {
                    this.WIDTHField = value;
                    this.RaisePropertyChanged("WIDTH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YEAR {
            get {
                return this.YEARField;
            }
            set {
                if ((object.ReferenceEquals(this.YEARField, value) != true)) {
                    this.YEARField = value;
                    this.RaisePropertyChanged("YEAR");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttomDataRequest", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public class AttomDataRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BillableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForceNewLookupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PropertyIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Agency_Id {
            get {
                return this.Agency_IdField;
            }
            set {
                if ((this.Agency_IdField.Equals(value) != true)) {
                    this.Agency_IdField = value;
                    this.RaisePropertyChanged("Agency_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Billable {
            get {
                return this.BillableField;
            }
            set {
                if ((this.BillableField.Equals(value) != true)) {
                    this.BillableField = value;
                    this.RaisePropertyChanged("Billable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceNewLookup {
            get {
                return this.ForceNewLookupField;
            }
            set {
                if ((this.ForceNewLookupField.Equals(value) != true)) {
                    this.ForceNewLookupField = value;
                    this.RaisePropertyChanged("ForceNewLookup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PropertyId {
            get {
                return this.PropertyIdField;
            }
            set {
                if ((this.PropertyIdField.Equals(value) != true)) {
                    this.PropertyIdField = value;
                    this.RaisePropertyChanged("PropertyId");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttomDataResponse", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public class AttomDataResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<BuildingPermit> BuildingPermitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<QRFormField, string> PropertyInformationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SuccessField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<BuildingPermit> BuildingPermits {
            get {
                return this.BuildingPermitsField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildingPermitsField, value) != true)) {
                    this.BuildingPermitsField = value;
                    this.RaisePropertyChanged("BuildingPermits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<QRFormField, string> PropertyInformation {
            get {
                return this.PropertyInformationField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyInformationField, value) != true)) {
                    this.PropertyInformationField = value;
                    this.RaisePropertyChanged("PropertyInformation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                if ((this.SuccessField.Equals(value) != true)) {
                    this.SuccessField = value;
                    this.RaisePropertyChanged("Success");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BuildingPermit", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor.AttomData.Property")]
    public class BuildingPermit : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> ClassifiersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EffectiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HomeOwnerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double JobValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PermitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessName {
            get {
                return this.BusinessNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessNameField, value) != true)) {
                    this.BusinessNameField = value;
                    this.RaisePropertyChanged("BusinessName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> Classifiers {
            get {
                return this.ClassifiersField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassifiersField, value) != true)) {
                    this.ClassifiersField = value;
                    this.RaisePropertyChanged("Classifiers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EffectiveDate {
            get {
                return this.EffectiveDateField;
            }
            set {
                if ((object.ReferenceEquals(this.EffectiveDateField, value) != true)) {
                    this.EffectiveDateField = value;
                    this.RaisePropertyChanged("EffectiveDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HomeOwnerName {
            get {
                return this.HomeOwnerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HomeOwnerNameField, value) != true)) {
                    this.HomeOwnerNameField = value;
                    this.RaisePropertyChanged("HomeOwnerName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double JobValue {
            get {
                return this.JobValueField;
            }
            set {
                if ((this.JobValueField.Equals(value) != true)) {
                    this.JobValueField = value;
                    this.RaisePropertyChanged("JobValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PermitNumber {
            get {
                return this.PermitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PermitNumberField, value) != true)) {
                    this.PermitNumberField = value;
                    this.RaisePropertyChanged("PermitNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusField, value) != true)) {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeField, value) != true)) {
                    this.TypeField = value;
                    this.RaisePropertyChanged("Type");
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
        
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LatLongRequest", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public class LatLongRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PropertyIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Address Address {
            get {
                return this.AddressField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressField, value) != true)) {
                    this.AddressField = value;
                    this.RaisePropertyChanged("Address");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Agency_Id {
            get {
                return this.Agency_IdField;
            }
            set {
                if ((this.Agency_IdField.Equals(value) != true)) {
                    this.Agency_IdField = value;
                    this.RaisePropertyChanged("Agency_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PropertyId {
            get {
                return this.PropertyIdField;
            }
            set {
                if ((this.PropertyIdField.Equals(value) != true)) {
                    this.PropertyIdField = value;
                    this.RaisePropertyChanged("PropertyId");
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
}
