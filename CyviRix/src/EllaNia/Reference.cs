namespace CyviRix.EllaNia {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LatLongResponse", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public class LatLongResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LatitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LongitudeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessagesField;
        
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
        public string Latitude {
            get {
                return this.LatitudeField;
            }
            set {
                if ((object.ReferenceEquals(this.LatitudeField, value) != true)) {
                    this.LatitudeField = value;
                    this.RaisePropertyChanged("Latitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Longitude {
            get {
                return this.LongitudeField;
            }
            set {
                if ((object.ReferenceEquals(this.LongitudeField, value) != true)) {
                    this.LongitudeField = value;
                    this.RaisePropertyChanged("Longitude");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Messages {
            get {
                return this.MessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.MessagesField, value) != true)) {
                    this.MessagesField = value;
                    this.RaisePropertyChanged("Messages");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="QRLead", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public class QRLead : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AutoPolicy AutoPolicyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<AutoQuote> AutoQuotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Auto> AutosField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Claim> ClaimsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Client ClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Driver> DriversField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Flood FloodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<FloodQuote> FloodQuotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HO HOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private MobileHome MobileHomeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PreviousAddress PreviousAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<PropertyQuote> PropertyQuotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<PropertyRCE> RCEsField;
        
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
        public AutoPolicy AutoPolicy {
            get {
                return this.AutoPolicyField;
            }
            set {
                if ((object.ReferenceEquals(this.AutoPolicyField, value) != true)) {
                    this.AutoPolicyField = value;
                    this.RaisePropertyChanged("AutoPolicy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AutoQuote> AutoQuotes {
            get {
                return this.AutoQuotesField;
            }
            set {
                if ((object.ReferenceEquals(this.AutoQuotesField, value) != true)) {
                    this.AutoQuotesField = value;
                    this.RaisePropertyChanged("AutoQuotes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Auto> Autos {
            get {
                return this.AutosField;
            }
            set {
                if ((object.ReferenceEquals(this.AutosField, value) != true)) {
                    this.AutosField = value;
                    this.RaisePropertyChanged("Autos");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Claim> Claims {
            get {
                return this.ClaimsField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaimsField, value) != true)) {
                    this.ClaimsField = value;
                    this.RaisePropertyChanged("Claims");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Client Client {
            get {
                return this.ClientField;
            }
            set {
                if ((object.ReferenceEquals(this.ClientField, value) != true)) {
                    this.ClientField = value;
                    this.RaisePropertyChanged("Client");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Driver> Drivers {
            get {
                return this.DriversField;
            }
            set {
                if ((object.ReferenceEquals(this.DriversField, value) != true)) {
                    this.DriversField = value;
                    this.RaisePropertyChanged("Drivers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Flood Flood {
            get {
                return this.FloodField;
            }
            set {
                if ((object.ReferenceEquals(this.FloodField, value) != true)) {
                    this.FloodField = value;
                    this.RaisePropertyChanged("Flood");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FloodQuote> FloodQuotes {
            get {
                return this.FloodQuotesField;
            }
            set {
                if ((object.ReferenceEquals(this.FloodQuotesField, value) != true)) {
                    this.FloodQuotesField = value;
                    this.RaisePropertyChanged("FloodQuotes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HO HO {
            get {
                return this.HOField;
            }
            set {
                if ((object.ReferenceEquals(this.HOField, value) != true)) {
                    this.HOField = value;
                    this.RaisePropertyChanged("HO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MobileHome MobileHome {
            get {
                return this.MobileHomeField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileHomeField, value) != true)) {
                    this.MobileHomeField = value;
                    this.RaisePropertyChanged("MobileHome");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PreviousAddress PreviousAddress {
            get {
                return this.PreviousAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.PreviousAddressField, value) != true)) {
                    this.PreviousAddressField = value;
                    this.RaisePropertyChanged("PreviousAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<PropertyQuote> PropertyQuotes {
            get {
                return this.PropertyQuotesField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyQuotesField, value) != true)) {
                    this.PropertyQuotesField = value;
                    this.RaisePropertyChanged("PropertyQuotes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<PropertyRCE> RCEs {
            get {
                return this.RCEsField;
            }
            set {
                if ((object.ReferenceEquals(this.RCEsField, value) != true)) {
                    this.RCEsField = value;
                    this.RaisePropertyChanged("RCEs");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AutoPolicy", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public class AutoPolicy : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AAAMemberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BodilyInjuryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CombatTheftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentAnnualPremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentCarrierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentExpirationDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentPolicyIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentPolicyTermField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentlyInsuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EFTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EffectiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GarageStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalPaymentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OBELField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PIPAddlCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PIPCovergeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PIPDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PIPMedicalCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PIPMedicalDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorLiabilityLimitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyDamageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidenceTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SafecoPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SpousalLiabilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StackedCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UninsuredMotoristField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UninsuredMotoristsPropertyDamageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WageLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearsAtCurrentResidenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearsContinuouslyInsuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearsWithCurrentCarrierField;
        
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
        public string AAAMember {
            get {
                return this.AAAMemberField;
            }
            set {
                if ((object.ReferenceEquals(this.AAAMemberField, value) != true)) {
                    this.AAAMemberField = value;
                    this.RaisePropertyChanged("AAAMember");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BodilyInjury {
            get {
                return this.BodilyInjuryField;
            }
            set {
                if ((object.ReferenceEquals(this.BodilyInjuryField, value) != true)) {
                    this.BodilyInjuryField = value;
                    this.RaisePropertyChanged("BodilyInjury");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CombatTheft {
            get {
                return this.CombatTheftField;
            }
            set {
                if ((this.CombatTheftField.Equals(value) != true)) {
                    this.CombatTheftField = value;
                    this.RaisePropertyChanged("CombatTheft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentAnnualPremium {
            get {
                return this.CurrentAnnualPremiumField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentAnnualPremiumField, value) != true)) {
                    this.CurrentAnnualPremiumField = value;
                    this.RaisePropertyChanged("CurrentAnnualPremium");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentCarrier {
            get {
                return this.CurrentCarrierField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentCarrierField, value) != true)) {
                    this.CurrentCarrierField = value;
                    this.RaisePropertyChanged("CurrentCarrier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentExpirationDate {
            get {
                return this.CurrentExpirationDateField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentExpirationDateField, value) != true)) {
                    this.CurrentExpirationDateField = value;
                    this.RaisePropertyChanged("CurrentExpirationDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentPolicyID {
            get {
                return this.CurrentPolicyIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentPolicyIDField, value) != true)) {
                    this.CurrentPolicyIDField = value;
                    this.RaisePropertyChanged("CurrentPolicyID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentPolicyTerm {
            get {
                return this.CurrentPolicyTermField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentPolicyTermField, value) != true)) {
                    this.CurrentPolicyTermField = value;
                    this.RaisePropertyChanged("CurrentPolicyTerm");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentlyInsured {
            get {
                return this.CurrentlyInsuredField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentlyInsuredField, value) != true)) {
                    this.CurrentlyInsuredField = value;
                    this.RaisePropertyChanged("CurrentlyInsured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EFT {
            get {
                return this.EFTField;
            }
            set {
                if ((this.EFTField.Equals(value) != true)) {
                    this.EFTField = value;
                    this.RaisePropertyChanged("EFT");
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
        public string GarageState {
            get {
                return this.GarageStateField;
            }
            set {
                if ((object.ReferenceEquals(this.GarageStateField, value) != true)) {
                    this.GarageStateField = value;
                    this.RaisePropertyChanged("GarageState");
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
        public string MedicalPayments {
            get {
                return this.MedicalPaymentsField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalPaymentsField, value) != true)) {
                    this.MedicalPaymentsField = value;
                    this.RaisePropertyChanged("MedicalPayments");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Notes {
            get {
                return this.NotesField;
            }
            set {
                if ((object.ReferenceEquals(this.NotesField, value) != true)) {
                    this.NotesField = value;
                    this.RaisePropertyChanged("Notes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OBEL {
            get {
                return this.OBELField;
            }
            set {
                if ((this.OBELField.Equals(value) != true)) {
                    this.OBELField = value;
                    this.RaisePropertyChanged("OBEL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Options {
            get {
                return this.OptionsField;
            }
            set {
                if ((object.ReferenceEquals(this.OptionsField, value) != true)) {
                    this.OptionsField = value;
                    this.RaisePropertyChanged("Options");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIPAddlCoverage {
            get {
                return this.PIPAddlCoverageField;
            }
            set {
                if ((object.ReferenceEquals(this.PIPAddlCoverageField, value) != true)) {
                    this.PIPAddlCoverageField = value;
                    this.RaisePropertyChanged("PIPAddlCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIPCoverge {
            get {
                return this.PIPCovergeField;
            }
            set {
                if ((object.ReferenceEquals(this.PIPCovergeField, value) != true)) {
                    this.PIPCovergeField = value;
                    this.RaisePropertyChanged("PIPCoverge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIPDeductible {
            get {
                return this.PIPDeductibleField;
            }
            set {
                if ((object.ReferenceEquals(this.PIPDeductibleField, value) != true)) {
                    this.PIPDeductibleField = value;
                    this.RaisePropertyChanged("PIPDeductible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIPMedicalCoverage {
            get {
                return this.PIPMedicalCoverageField;
            }
            set {
                if ((object.ReferenceEquals(this.PIPMedicalCoverageField, value) != true)) {
                    this.PIPMedicalCoverageField = value;
                    this.RaisePropertyChanged("PIPMedicalCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PIPMedicalDeductible {
            get {
                return this.PIPMedicalDeductibleField;
            }
            set {
                if ((object.ReferenceEquals(this.PIPMedicalDeductibleField, value) != true)) {
                    this.PIPMedicalDeductibleField = value;
                    this.RaisePropertyChanged("PIPMedicalDeductible");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PriorLiabilityLimits {
            get {
                return this.PriorLiabilityLimitsField;
            }
            set {
                if ((object.ReferenceEquals(this.PriorLiabilityLimitsField, value) != true)) {
                    this.PriorLiabilityLimitsField = value;
                    this.RaisePropertyChanged("PriorLiabilityLimits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyDamage {
            get {
                return this.PropertyDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyDamageField, value) != true)) {
                    this.PropertyDamageField = value;
                    this.RaisePropertyChanged("PropertyDamage");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResidenceType {
            get {
                return this.ResidenceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidenceTypeField, value) != true)) {
                    this.ResidenceTypeField = value;
                    this.RaisePropertyChanged("ResidenceType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SafecoPolicyId {
            get {
                return this.SafecoPolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SafecoPolicyIdField, value) != true)) {
                    this.SafecoPolicyIdField = value;
                    this.RaisePropertyChanged("SafecoPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpousalLiability {
            get {
                return this.SpousalLiabilityField;
            }
            set {
                if ((this.SpousalLiabilityField.Equals(value) != true)) {
                    this.SpousalLiabilityField = value;
                    this.RaisePropertyChanged("SpousalLiability");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StackedCoverage {
            get {
                return this.StackedCoverageField;
            }
            set {
                if ((this.StackedCoverageField.Equals(value) != true)) {
                    this.StackedCoverageField = value;
                    this.RaisePropertyChanged("StackedCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UninsuredMotorist {
            get {
                return this.UninsuredMotoristField;
            }
            set {
                if ((object.ReferenceEquals(this.UninsuredMotoristField, value) != true)) {
                    this.UninsuredMotoristField = value;
                    this.RaisePropertyChanged("UninsuredMotorist");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UninsuredMotoristsPropertyDamage {
            get {
                return this.UninsuredMotoristsPropertyDamageField;
            }
            set {
                if ((object.ReferenceEquals(this.UninsuredMotoristsPropertyDamageField, value) != true)) {
                    this.UninsuredMotoristsPropertyDamageField = value;
                    this.RaisePropertyChanged("UninsuredMotoristsPropertyDamage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WageLoss {
            get {
                return this.WageLossField;
            }
            set {
                if ((object.ReferenceEquals(this.WageLossField, value) != true)) {
                    this.WageLossField = value;
                    this.RaisePropertyChanged("WageLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YearsAtCurrentResidence {
            get {
                return this.YearsAtCurrentResidenceField;
            }
            set {
                if ((object.ReferenceEquals(this.YearsAtCurrentResidenceField, value) != true)) {
                    this.YearsAtCurrentResidenceField = value;
                    this.RaisePropertyChanged("YearsAtCurrentResidence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YearsContinuouslyInsured {
            get {
                return this.YearsContinuouslyInsuredField;
            }
            set {
                if ((object.ReferenceEquals(this.YearsContinuouslyInsuredField, value) != true)) {
                    this.YearsContinuouslyInsuredField = value;
                    this.RaisePropertyChanged("YearsContinuouslyInsured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YearsWithCurrentCarrier {
            get {
                return this.YearsWithCurrentCarrierField;
            }
            set {
                if ((object.ReferenceEquals(this.YearsWithCurrentCarrierField, value) != true)) {
                    this.YearsWithCurrentCarrierField = value;
                    this.RaisePropertyChanged("YearsWithCurrentCarrier");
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
