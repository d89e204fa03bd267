namespace CyviRix.EllaNia {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Flood", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public class Flood : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildingCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CBRAZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommunityDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommunityNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentsCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiagramField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElevationCertDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElevationDifferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloodCarrierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloodDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloodExpirationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloodPriorPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloodZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GrandfatheringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HaveFloodElevationCertField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapPanelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MapPanelSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NonParticipatingFloodCommunityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhotographDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorFloodLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PropertyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WaitingPeriodField;
        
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
        public string BuildingCoverage {
            get {
                return this.BuildingCoverageField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildingCoverageField, value) != true)) {
                    this.BuildingCoverageField = value;
                    this.RaisePropertyChanged("BuildingCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CBRAZone {
            get {
                return this.CBRAZoneField;
            }
            set {
                if ((this.CBRAZoneField.Equals(value) != true)) {
                    this.CBRAZoneField = value;
                    this.RaisePropertyChanged("CBRAZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CarrierType {
            get {
                return this.CarrierTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CarrierTypeField, value) != true)) {
                    this.CarrierTypeField = value;
                    this.RaisePropertyChanged("CarrierType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommunityDescription {
            get {
                return this.CommunityDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.CommunityDescriptionField, value) != true)) {
                    this.CommunityDescriptionField = value;
                    this.RaisePropertyChanged("CommunityDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CommunityNumber {
            get {
                return this.CommunityNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CommunityNumberField, value) != true)) {
                    this.CommunityNumberField = value;
                    this.RaisePropertyChanged("CommunityNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContentsCoverage {
            get {
                return this.ContentsCoverageField;
            }
            set {
                if ((object.ReferenceEquals(this.ContentsCoverageField, value) != true)) {
                    this.ContentsCoverageField = value;
                    this.RaisePropertyChanged("ContentsCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Diagram {
            get {
                return this.DiagramField;
            }
            set {
                if ((object.ReferenceEquals(this.DiagramField, value) != true)) {
                    this.DiagramField = value;
                    this.RaisePropertyChanged("Diagram");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElevationCertDate {
            get {
                return this.ElevationCertDateField;
            }
            set {
                if ((object.ReferenceEquals(this.ElevationCertDateField, value) != true)) {
                    this.ElevationCertDateField = value;
                    this.RaisePropertyChanged("ElevationCertDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElevationDifference {
            get {
                return this.ElevationDifferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ElevationDifferenceField, value) != true)) {
                    this.ElevationDifferenceField = value;
                    this.RaisePropertyChanged("ElevationDifference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloodCarrier {
            get {
                return this.FloodCarrierField;
            }
            set {
                if ((object.ReferenceEquals(this.FloodCarrierField, value) != true)) {
                    this.FloodCarrierField = value;
                    this.RaisePropertyChanged("FloodCarrier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloodDeductible {
            get {
                return this.FloodDeductibleField;
            }
            set {
                if ((object.ReferenceEquals(this.FloodDeductibleField, value) != true)) {
                    this.FloodDeductibleField = value;
                    this.RaisePropertyChanged("FloodDeductible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloodExpirationDate {
            get {
                return this.FloodExpirationDateField;
            }
            set {
                if ((object.ReferenceEquals(this.FloodExpirationDateField, value) != true)) {
                    this.FloodExpirationDateField = value;
                    this.RaisePropertyChanged("FloodExpirationDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloodPriorPolicyId {
            get {
                return this.FloodPriorPolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.FloodPriorPolicyIdField, value) != true)) {
                    this.FloodPriorPolicyIdField = value;
                    this.RaisePropertyChanged("FloodPriorPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FloodZone {
            get {
                return this.FloodZoneField;
            }
            set {
                if ((object.ReferenceEquals(this.FloodZoneField, value) != true)) {
                    this.FloodZoneField = value;
                    this.RaisePropertyChanged("FloodZone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Grandfathering {
            get {
                return this.GrandfatheringField;
            }
            set {
                if ((this.GrandfatheringField.Equals(value) != true)) {
                    this.GrandfatheringField = value;
                    this.RaisePropertyChanged("Grandfathering");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HaveFloodElevationCert {
            get {
                return this.HaveFloodElevationCertField;
            }
            set {
                if ((this.HaveFloodElevationCertField.Equals(value) != true)) {
                    this.HaveFloodElevationCertField = value;
                    this.RaisePropertyChanged("HaveFloodElevationCert");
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
        public int Lead_Id {
            get {
                return this.Lead_IdField;
            }
            set {
                if ((this.Lead_IdField.Equals(value) != true)) {
                    this.Lead_IdField = value;
                    this.RaisePropertyChanged("Lead_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapPanel {
            get {
                return this.MapPanelField;
            }
            set {
                if ((object.ReferenceEquals(this.MapPanelField, value) != true)) {
                    this.MapPanelField = value;
                    this.RaisePropertyChanged("MapPanel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MapPanelSuffix {
            get {
                return this.MapPanelSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.MapPanelSuffixField, value) != true)) {
                    this.MapPanelSuffixField = value;
                    this.RaisePropertyChanged("MapPanelSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NonParticipatingFloodCommunity {
            get {
                return this.NonParticipatingFloodCommunityField;
            }
            set {
                if ((this.NonParticipatingFloodCommunityField.Equals(value) != true)) {
                    this.NonParticipatingFloodCommunityField = value;
                    this.RaisePropertyChanged("NonParticipatingFloodCommunity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhotographDate {
            get {
                return this.PhotographDateField;
            }
            set {
                if ((object.ReferenceEquals(this.PhotographDateField, value) != true)) {
                    this.PhotographDateField = value;
                    this.RaisePropertyChanged("PhotographDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyType {
            get {
                return this.PolicyTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyTypeField, value) != true)) {
                    this.PolicyTypeField = value;
                    this.RaisePropertyChanged("PolicyType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorFloodLoss {
            get {
                return this.PriorFloodLossField;
            }
            set {
                if ((object.ReferenceEquals(this.PriorFloodLossField, value) != true)) {
                    this.PriorFloodLossField = value;
                    this.RaisePropertyChanged("PriorFloodLoss");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WaitingPeriod {
            get {
                return this.WaitingPeriodField;
            }
            set {
                if ((object.ReferenceEquals(this.WaitingPeriodField, value) != true)) {
                    this.WaitingPeriodField = value;
                    this.RaisePropertyChanged("WaitingPeriod");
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
