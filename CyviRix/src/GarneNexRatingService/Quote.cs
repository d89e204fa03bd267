namespace CyviRix.GarneNexRatingService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Quote", Namespace="http://schemas.datacontract.org/2004/07/")]
    public class Quote : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> AOPDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.GarneNexRatingService.Contact[] AdditionalInterestsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressLine1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AgricultureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AnyAdditionalInterestsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AnyLossesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> AnyScheduledItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.GarneNexRatingService.Contact[] ApplicantsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ApplyDefaultWindMitCreditsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ArsonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BankruptcyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BuiltOverSandField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BuiltOverWaterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BurglarAlarmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> BusinessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CarrierIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CentralAirConditioningField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CondemnedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CoverageAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CoverageBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CoverageCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CoverageDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CoverageEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CoverageFField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentPolicyCarrierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CurrentPolicyExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentPolicyNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> CurrentlyInsuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DateOfPurchaseOrLeaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DayCareField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] DogTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> DogsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EffectiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ElectricalUpdateYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ExoticAnimalsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> ExteriorOilTankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FelonyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FireAlarmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> FusesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Have1802Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HazardousOrIllegalUseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HeatingUpdateYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> HurricaneDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> InsuranceFraudField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> JudgementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> KnobTubeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LawsuitInsuranceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LivingAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LivingUnitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LockedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LogCabinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.GarneNexRatingService.Loss[] LossesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> MobileOrManufacturedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] MonthsUnoccupiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> NumberOfStoriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> NumberOfStoriesInBuildingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberUnitsInFireDivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupiedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.GarneNexRatingService.OtherCoverage[] OtherCoveragesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PaymentAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PaymentPlanField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PlumbingUpdateYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PolyButyleneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PoolFenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PortableHeatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductFamilyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ProductIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProtectionClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PurchasePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ReplacementCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.GarneNexRatingService.RiskData RiskDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoofShapeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoofingMaterialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RoofingUpdateYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.GarneNexRatingService.ScheduledItem[] ScheduledItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SeniorResidentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Service100AmpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SinkholeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SprinklersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> StateIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> StudentHousingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StyleOfHomeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SwimmingPoolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrampolineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> TrusteeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfConstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfFoundationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfHeatingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeOfOccupancyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UnitFloorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> UnoccupiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> VacantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WPDFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> WithWindField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> Within1000ftOfFireHydrantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YearBuiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipCodeField;
        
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
        public System.Nullable<decimal> AOPDeductible {
            get {
                return this.AOPDeductibleField;
            }
            set {
                if ((this.AOPDeductibleField.Equals(value) != true)) {
                    this.AOPDeductibleField = value;
                    this.RaisePropertyChanged("AOPDeductible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CyviRix.GarneNexRatingService.Contact[] AdditionalInterests {
            get {
                return this.AdditionalInterestsField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalInterestsField, value) != true)) {
                    this.AdditionalInterestsField = value;
                    this.RaisePropertyChanged("AdditionalInterests");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine1 {
            get {
                return this.AddressLine1Field;
            }
            set {
                if ((object.ReferenceEquals(this.AddressLine1Field, value) != true)) {
                    this.AddressLine1Field = value;
                    this.RaisePropertyChanged("AddressLine1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AddressReason {
            get {
                return this.AddressReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressReasonField, value) != true)) {
                    this.AddressReasonField = value;
                    this.RaisePropertyChanged("AddressReason");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Agriculture {
            get {
                return this.AgricultureField;
            }
            set {
                if ((this.AgricultureField.Equals(value) != true)) {
                    this.AgricultureField = value;
                    this.RaisePropertyChanged("Agriculture");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AnyAdditionalInterests {
            get {
                return this.AnyAdditionalInterestsField;
            }
            set {
                if ((this.AnyAdditionalInterestsField.Equals(value) != true)) {
                    this.AnyAdditionalInterestsField = value;
                    this.RaisePropertyChanged("AnyAdditionalInterests");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AnyLosses {
            get {
                return this.AnyLossesField;
            }
            set {
                if ((this.AnyLossesField.Equals(value) != true)) {
                    this.AnyLossesField = value;
                    this.RaisePropertyChanged("AnyLosses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> AnyScheduledItems {
            get {
                return this.AnyScheduledItemsField;
            }
            set {
                if ((this.AnyScheduledItemsField.Equals(value) != true)) {
                    this.AnyScheduledItemsField = value;
                    this.RaisePropertyChanged("AnyScheduledItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CyviRix.GarneNexRatingService.Contact[] Applicants {
            get {
                return this.ApplicantsField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicantsField, value) != true)) {
                    this.ApplicantsField = value;
                    this.RaisePropertyChanged("Applicants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ApplyDefaultWindMitCredits {
            get {
                return this.ApplyDefaultWindMitCreditsField;
            }
            set {
                if ((this.ApplyDefaultWindMitCreditsField.Equals(value) != true)) {
                    this.ApplyDefaultWindMitCreditsField = value;
                    this.RaisePropertyChanged("ApplyDefaultWindMitCredits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Arson {
            get {
                return this.ArsonField;
            }
            set {
                if ((this.ArsonField.Equals(value) != true)) {
                    this.ArsonField = value;
                    this.RaisePropertyChanged("Arson");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Bankruptcy {
            get {
                return this.BankruptcyField;
            }
            set {
                if ((this.BankruptcyField.Equals(value) != true)) {
                    this.BankruptcyField = value;
                    this.RaisePropertyChanged("Bankruptcy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> BuiltOverSand {
            get {
                return this.BuiltOverSandField;
            }
            set {
                if ((this.BuiltOverSandField.Equals(value) != true)) {
                    this.BuiltOverSandField = value;
                    this.RaisePropertyChanged("BuiltOverSand");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> BuiltOverWater {
            get {
                return this.BuiltOverWaterField;
            }
            set {
                if ((this.BuiltOverWaterField.Equals(value) != true)) {
                    this.BuiltOverWaterField = value;
                    this.RaisePropertyChanged("BuiltOverWater");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BurglarAlarm {
            get {
                return this.BurglarAlarmField;
            }
            set {
                if ((object.ReferenceEquals(this.BurglarAlarmField, value) != true)) {
                    this.BurglarAlarmField = value;
                    this.RaisePropertyChanged("BurglarAlarm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Business {
            get {
                return this.BusinessField;
            }
            set {
                if ((this.BusinessField.Equals(value) != true)) {
                    this.BusinessField = value;
                    this.RaisePropertyChanged("Business");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CarrierId {
            get {
                return this.CarrierIdField;
            }
            set {
                if ((this.CarrierIdField.Equals(value) != true)) {
                    this.CarrierIdField = value;
                    this.RaisePropertyChanged("CarrierId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CentralAirConditioning {
            get {
                return this.CentralAirConditioningField;
            }
            set {
                if ((this.CentralAirConditioningField.Equals(value) != true)) {
                    this.CentralAirConditioningField = value;
                    this.RaisePropertyChanged("CentralAirConditioning");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> Condemned {
            get {
                return this.CondemnedField;
            }
            set {
                if ((this.CondemnedField.Equals(value) != true)) {
                    this.CondemnedField = value;
                    this.RaisePropertyChanged("Condemned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CoverageA {
            get {
                return this.CoverageAField;
            }
            set {
                if ((this.CoverageAField.Equals(value) != true)) {
                    this.CoverageAField = value;
                    this.RaisePropertyChanged("CoverageA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CoverageB {
            get {
                return this.CoverageBField;
            }
            set {
                if ((this.CoverageBField.Equals(value) != true)) {
                    this.CoverageBField = value;
                    this.RaisePropertyChanged("CoverageB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CoverageC {
            get {
                return this.CoverageCField;
            }
            set {
                if ((this.CoverageCField.Equals(value) != true)) {
                    this.CoverageCField = value;
                    this.RaisePropertyChanged("CoverageC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CoverageD {
            get {
                return this.CoverageDField;
            }
            set {
                if ((this.CoverageDField.Equals(value) != true)) {
                    this.CoverageDField = value;
                    this.RaisePropertyChanged("CoverageD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CoverageE {
            get {
                return this.CoverageEField;
            }
            set {
                if ((this.CoverageEField.Equals(value) != true)) {
                    this.CoverageEField = value;
                    this.RaisePropertyChanged("CoverageE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CoverageF {
            get {
                return this.CoverageFField;
            }
            set {
                if ((this.CoverageFField.Equals(value) != true)) {
                    this.CoverageFField = value;
                    this.RaisePropertyChanged("CoverageF");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentPolicyCarrier {
            get {
                return this.CurrentPolicyCarrierField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentPolicyCarrierField, value) != true)) {
                    this.CurrentPolicyCarrierField = value;
                    this.RaisePropertyChanged("CurrentPolicyCarrier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CurrentPolicyExpiration {
            get {
                return this.CurrentPolicyExpirationField;
            }
            set {
                if ((this.CurrentPolicyExpirationField.Equals(value) != true)) {
                    this.CurrentPolicyExpirationField = value;
                    this.RaisePropertyChanged("CurrentPolicyExpiration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentPolicyNumber {
            get {
                return this.CurrentPolicyNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentPolicyNumberField, value) != true)) {
                    this.CurrentPolicyNumberField = value;
                    this.RaisePropertyChanged("CurrentPolicyNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> CurrentlyInsured {
            get {
                return this.CurrentlyInsuredField;
            }
            set {
                if ((this.CurrentlyInsuredField.Equals(value) != true)) {
                    this.CurrentlyInsuredField = value;
                    this.RaisePropertyChanged("CurrentlyInsured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DateOfPurchaseOrLease {
            get {
                return this.DateOfPurchaseOrLeaseField;
            }
            set {
                if ((this.DateOfPurchaseOrLeaseField.Equals(value) != true)) {
                    this.DateOfPurchaseOrLeaseField = value;
                    this.RaisePropertyChanged("DateOfPurchaseOrLease");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> DayCare {
            get {
                return this.DayCareField;
            }
            set {
                if ((this.DayCareField.Equals(value) != true)) {
                    this.DayCareField = value;
                    this.RaisePropertyChanged("DayCare");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] DogTypes {
            get {
                return this.DogTypesField;
            }
            set {
                if ((object.ReferenceEquals(this.DogTypesField, value) != true)) {
                    this.DogTypesField = value;
                    this.RaisePropertyChanged("DogTypes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Dogs {
            get {
                return this.DogsField;
            }
            set {
                if ((this.DogsField.Equals(value) != true)) {
                    this.DogsField = value;
                    this.RaisePropertyChanged("Dogs");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EffectiveDate {
            get {
                return this.EffectiveDateField;
            }
            set {
                if ((this.EffectiveDateField.Equals(value) != true)) {
                    this.EffectiveDateField = value;
                    this.RaisePropertyChanged("EffectiveDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ElectricalUpdateYear {
            get {
                return this.ElectricalUpdateYearField;
            }
            set {
                if ((this.ElectricalUpdateYearField.Equals(value) != true)) {
                    this.ElectricalUpdateYearField = value;
                    this.RaisePropertyChanged("ElectricalUpdateYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> ExoticAnimals {
            get {
                return this.ExoticAnimalsField;
            }
            set {
                if ((this.ExoticAnimalsField.Equals(value) != true)) {
                    this.ExoticAnimalsField = value;
                    this.RaisePropertyChanged("ExoticAnimals");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> ExteriorOilTank {
            get {
                return this.ExteriorOilTankField;
            }
            set {
                if ((this.ExteriorOilTankField.Equals(value) != true)) {
                    this.ExteriorOilTankField = value;
                    this.RaisePropertyChanged("ExteriorOilTank");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Felony {
            get {
                return this.FelonyField;
            }
            set {
                if ((this.FelonyField.Equals(value) != true)) {
                    this.FelonyField = value;
                    this.RaisePropertyChanged("Felony");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FireAlarm {
            get {
                return this.FireAlarmField;
            }
            set {
                if ((object.ReferenceEquals(this.FireAlarmField, value) != true)) {
                    this.FireAlarmField = value;
                    this.RaisePropertyChanged("FireAlarm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstNameField, value) != true)) {
                    this.FirstNameField = value;
                    this.RaisePropertyChanged("FirstName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Fuses {
            get {
                return this.FusesField;
            }
            set {
                if ((this.FusesField.Equals(value) != true)) {
                    this.FusesField = value;
                    this.RaisePropertyChanged("Fuses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Have1802 {
            get {
                return this.Have1802Field;
            }
            set {
                if ((this.Have1802Field.Equals(value) != true)) {
                    this.Have1802Field = value;
                    this.RaisePropertyChanged("Have1802");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> HazardousOrIllegalUse {
            get {
                return this.HazardousOrIllegalUseField;
            }
            set {
                if ((this.HazardousOrIllegalUseField.Equals(value) != true)) {
                    this.HazardousOrIllegalUseField = value;
                    this.RaisePropertyChanged("HazardousOrIllegalUse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> HeatingUpdateYear {
            get {
                return this.HeatingUpdateYearField;
            }
            set {
                if ((this.HeatingUpdateYearField.Equals(value) != true)) {
                    this.HeatingUpdateYearField = value;
                    this.RaisePropertyChanged("HeatingUpdateYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> HurricaneDeductible {
            get {
                return this.HurricaneDeductibleField;
            }
            set {
                if ((this.HurricaneDeductibleField.Equals(value) != true)) {
                    this.HurricaneDeductibleField = value;
                    this.RaisePropertyChanged("HurricaneDeductible");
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
        public System.Nullable<bool> InsuranceFraud {
            get {
                return this.InsuranceFraudField;
            }
            set {
                if ((this.InsuranceFraudField.Equals(value) != true)) {
                    this.InsuranceFraudField = value;
                    this.RaisePropertyChanged("InsuranceFraud");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Judgements {
            get {
                return this.JudgementsField;
            }
            set {
                if ((this.JudgementsField.Equals(value) != true)) {
                    this.JudgementsField = value;
                    this.RaisePropertyChanged("Judgements");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> KnobTube {
            get {
                return this.KnobTubeField;
            }
            set {
                if ((this.KnobTubeField.Equals(value) != true)) {
                    this.KnobTubeField = value;
                    this.RaisePropertyChanged("KnobTube");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LastNameField, value) != true)) {
                    this.LastNameField = value;
                    this.RaisePropertyChanged("LastName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LawsuitInsurance {
            get {
                return this.LawsuitInsuranceField;
            }
            set {
                if ((this.LawsuitInsuranceField.Equals(value) != true)) {
                    this.LawsuitInsuranceField = value;
                    this.RaisePropertyChanged("LawsuitInsurance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LivingArea {
            get {
                return this.LivingAreaField;
            }
            set {
                if ((this.LivingAreaField.Equals(value) != true)) {
                    this.LivingAreaField = value;
                    this.RaisePropertyChanged("LivingArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LivingUnits {
            get {
                return this.LivingUnitsField;
            }
            set {
                if ((this.LivingUnitsField.Equals(value) != true)) {
                    this.LivingUnitsField = value;
                    this.RaisePropertyChanged("LivingUnits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Locked {
            get {
                return this.LockedField;
            }
            set {
                if ((this.LockedField.Equals(value) != true)) {
                    this.LockedField = value;
                    this.RaisePropertyChanged("Locked");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> LogCabin {
            get {
                return this.LogCabinField;
            }
            set {
                if ((this.LogCabinField.Equals(value) != true)) {
                    this.LogCabinField = value;
                    this.RaisePropertyChanged("LogCabin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CyviRix.GarneNexRatingService.Loss[] Losses {
            get {
                return this.LossesField;
            }
            set {
                if ((object.ReferenceEquals(this.LossesField, value) != true)) {
                    this.LossesField = value;
                    this.RaisePropertyChanged("Losses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> MobileOrManufactured {
            get {
                return this.MobileOrManufacturedField;
            }
            set {
                if ((this.MobileOrManufacturedField.Equals(value) != true)) {
                    this.MobileOrManufacturedField = value;
                    this.RaisePropertyChanged("MobileOrManufactured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] MonthsUnoccupied {
            get {
                return this.MonthsUnoccupiedField;
            }
            set {
                if ((object.ReferenceEquals(this.MonthsUnoccupiedField, value) != true)) {
                    this.MonthsUnoccupiedField = value;
                    this.RaisePropertyChanged("MonthsUnoccupied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> NumberOfStories {
            get {
                return this.NumberOfStoriesField;
            }
            set {
                if ((this.NumberOfStoriesField.Equals(value) != true)) {
                    this.NumberOfStoriesField = value;
                    this.RaisePropertyChanged("NumberOfStories");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<decimal> NumberOfStoriesInBuilding {
            get {
                return this.NumberOfStoriesInBuildingField;
            }
            set {
                if ((this.NumberOfStoriesInBuildingField.Equals(value) != true)) {
                    this.NumberOfStoriesInBuildingField = value;
                    this.RaisePropertyChanged("NumberOfStoriesInBuilding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberUnitsInFireDivision {
            get {
                return this.NumberUnitsInFireDivisionField;
            }
            set {
                if ((this.NumberUnitsInFireDivisionField.Equals(value) != true)) {
                    this.NumberUnitsInFireDivisionField = value;
                    this.RaisePropertyChanged("NumberUnitsInFireDivision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OccupiedBy {
            get {
                return this.OccupiedByField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupiedByField, value) != true)) {
                    this.OccupiedByField = value;
                    this.RaisePropertyChanged("OccupiedBy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CyviRix.GarneNexRatingService.OtherCoverage[] OtherCoverages {
            get {
                return this.OtherCoveragesField;
            }
            set {
                if ((object.ReferenceEquals(this.OtherCoveragesField, value) != true)) {
                    this.OtherCoveragesField = value;
                    this.RaisePropertyChanged("OtherCoverages");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<decimal> PaymentAmount {
            get {
                return this.PaymentAmountField;
            }
            set {
                if ((this.PaymentAmountField.Equals(value) != true)) {
                    this.PaymentAmountField = value;
                    this.RaisePropertyChanged("PaymentAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PaymentPlan {
            get {
                return this.PaymentPlanField;
            }
            set {
                if ((this.PaymentPlanField.Equals(value) != true)) {
                    this.PaymentPlanField = value;
                    this.RaisePropertyChanged("PaymentPlan");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PlumbingUpdateYear {
            get {
                return this.PlumbingUpdateYearField;
            }
            set {
                if ((this.PlumbingUpdateYearField.Equals(value) != true)) {
                    this.PlumbingUpdateYearField = value;
                    this.RaisePropertyChanged("PlumbingUpdateYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyNumber {
            get {
                return this.PolicyNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyNumberField, value) != true)) {
                    this.PolicyNumberField = value;
                    this.RaisePropertyChanged("PolicyNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PolyButylene {
            get {
                return this.PolyButyleneField;
            }
            set {
                if ((this.PolyButyleneField.Equals(value) != true)) {
                    this.PolyButyleneField = value;
                    this.RaisePropertyChanged("PolyButylene");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PoolFence {
            get {
                return this.PoolFenceField;
            }
            set {
                if ((this.PoolFenceField.Equals(value) != true)) {
                    this.PoolFenceField = value;
                    this.RaisePropertyChanged("PoolFence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> PortableHeat {
            get {
                return this.PortableHeatField;
            }
            set {
                if ((this.PortableHeatField.Equals(value) != true)) {
                    this.PortableHeatField = value;
                    this.RaisePropertyChanged("PortableHeat");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Premium {
            get {
                return this.PremiumField;
            }
            set {
                if ((this.PremiumField.Equals(value) != true)) {
                    this.PremiumField = value;
                    this.RaisePropertyChanged("Premium");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductFamily {
            get {
                return this.ProductFamilyField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductFamilyField, value) != true)) {
                    this.ProductFamilyField = value;
                    this.RaisePropertyChanged("ProductFamily");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ProductId {
            get {
                return this.ProductIdField;
            }
            set {
                if ((this.ProductIdField.Equals(value) != true)) {
                    this.ProductIdField = value;
                    this.RaisePropertyChanged("ProductId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProtectionClass {
            get {
                return this.ProtectionClassField;
            }
            set {
                if ((object.ReferenceEquals(this.ProtectionClassField, value) != true)) {
                    this.ProtectionClassField = value;
                    this.RaisePropertyChanged("ProtectionClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PurchasePrice {
            get {
                return this.PurchasePriceField;
            }
            set {
                if ((this.PurchasePriceField.Equals(value) != true)) {
                    this.PurchasePriceField = value;
                    this.RaisePropertyChanged("PurchasePrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ReplacementCost {
            get {
                return this.ReplacementCostField;
            }
            set {
                if ((this.ReplacementCostField.Equals(value) != true)) {
                    this.ReplacementCostField = value;
                    this.RaisePropertyChanged("ReplacementCost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CyviRix.GarneNexRatingService.RiskData RiskData {
            get {
                return this.RiskDataField;
            }
            set {
                if ((object.ReferenceEquals(this.RiskDataField, value) != true)) {
                    this.RiskDataField = value;
                    this.RaisePropertyChanged("RiskData");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoofShape {
            get {
                return this.RoofShapeField;
            }
            set {
                if ((object.ReferenceEquals(this.RoofShapeField, value) != true)) {
                    this.RoofShapeField = value;
                    this.RaisePropertyChanged("RoofShape");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoofingMaterial {
            get {
                return this.RoofingMaterialField;
            }
            set {
                if ((object.ReferenceEquals(this.RoofingMaterialField, value) != true)) {
                    this.RoofingMaterialField = value;
                    this.RaisePropertyChanged("RoofingMaterial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RoofingUpdateYear {
            get {
                return this.RoofingUpdateYearField;
            }
            set {
                if ((this.RoofingUpdateYearField.Equals(value) != true)) {
                    this.RoofingUpdateYearField = value;
                    this.RaisePropertyChanged("RoofingUpdateYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CyviRix.GarneNexRatingService.ScheduledItem[] ScheduledItems {
            get {
                return this.ScheduledItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.ScheduledItemsField, value) != true)) {
                    this.ScheduledItemsField = value;
                    this.RaisePropertyChanged("ScheduledItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SeniorResidents {
            get {
                return this.SeniorResidentsField;
            }
            set {
                if ((this.SeniorResidentsField.Equals(value) != true)) {
                    this.SeniorResidentsField = value;
                    this.RaisePropertyChanged("SeniorResidents");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Service100Amp {
            get {
                return this.Service100AmpField;
            }
            set {
                if ((this.Service100AmpField.Equals(value) != true)) {
                    this.Service100AmpField = value;
                    this.RaisePropertyChanged("Service100Amp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> Sinkhole {
            get {
                return this.SinkholeField;
            }
            set {
                if ((this.SinkholeField.Equals(value) != true)) {
                    this.SinkholeField = value;
                    this.RaisePropertyChanged("Sinkhole");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Sprinklers {
            get {
                return this.SprinklersField;
            }
            set {
                if ((object.ReferenceEquals(this.SprinklersField, value) != true)) {
                    this.SprinklersField = value;
                    this.RaisePropertyChanged("Sprinklers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> StateId {
            get {
                return this.StateIdField;
            }
            set {
                if ((this.StateIdField.Equals(value) != true)) {
                    this.StateIdField = value;
                    this.RaisePropertyChanged("StateId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> StudentHousing {
            get {
                return this.StudentHousingField;
            }
            set {
                if ((this.StudentHousingField.Equals(value) != true)) {
                    this.StudentHousingField = value;
                    this.RaisePropertyChanged("StudentHousing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StyleOfHome {
            get {
                return this.StyleOfHomeField;
            }
            set {
                if ((object.ReferenceEquals(this.StyleOfHomeField, value) != true)) {
                    this.StyleOfHomeField = value;
                    this.RaisePropertyChanged("StyleOfHome");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SwimmingPool {
            get {
                return this.SwimmingPoolField;
            }
            set {
                if ((this.SwimmingPoolField.Equals(value) != true)) {
                    this.SwimmingPoolField = value;
                    this.RaisePropertyChanged("SwimmingPool");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> Trampoline {
            get {
                return this.TrampolineField;
            }
            set {
                if ((this.TrampolineField.Equals(value) != true)) {
                    this.TrampolineField = value;
                    this.RaisePropertyChanged("Trampoline");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Trustee {
            get {
                return this.TrusteeField;
            }
            set {
                if ((this.TrusteeField.Equals(value) != true)) {
                    this.TrusteeField = value;
                    this.RaisePropertyChanged("Trustee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfConstruction {
            get {
                return this.TypeOfConstructionField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfConstructionField, value) != true)) {
                    this.TypeOfConstructionField = value;
                    this.RaisePropertyChanged("TypeOfConstruction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfFoundation {
            get {
                return this.TypeOfFoundationField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfFoundationField, value) != true)) {
                    this.TypeOfFoundationField = value;
                    this.RaisePropertyChanged("TypeOfFoundation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfHeating {
            get {
                return this.TypeOfHeatingField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfHeatingField, value) != true)) {
                    this.TypeOfHeatingField = value;
                    this.RaisePropertyChanged("TypeOfHeating");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeOfOccupancy {
            get {
                return this.TypeOfOccupancyField;
            }
            set {
                if ((object.ReferenceEquals(this.TypeOfOccupancyField, value) != true)) {
                    this.TypeOfOccupancyField = value;
                    this.RaisePropertyChanged("TypeOfOccupancy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UnitFloor {
            get {
                return this.UnitFloorField;
            }
            set {
                if ((this.UnitFloorField.Equals(value) != true)) {
                    this.UnitFloorField = value;
                    this.RaisePropertyChanged("UnitFloor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> Unoccupied {
            get {
                return this.UnoccupiedField;
            }
            set {
                if ((this.UnoccupiedField.Equals(value) != true)) {
                    this.UnoccupiedField = value;
                    this.RaisePropertyChanged("Unoccupied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<bool> Vacant {
            get {
                return this.VacantField;
            }
            set {
                if ((this.VacantField.Equals(value) != true)) {
                    this.VacantField = value;
                    this.RaisePropertyChanged("Vacant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WPDFactor {
            get {
                return this.WPDFactorField;
            }
            set {
                if ((object.ReferenceEquals(this.WPDFactorField, value) != true)) {
                    this.WPDFactorField = value;
                    this.RaisePropertyChanged("WPDFactor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> WithWind {
            get {
                return this.WithWindField;
            }
            set {
                if ((this.WithWindField.Equals(value) != true)) {
                    this.WithWindField = value;
                    this.RaisePropertyChanged("WithWind");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Within1000ftOfFireHydrant {
            get {
                return this.Within1000ftOfFireHydrantField;
            }
            set {
                if ((this.Within1000ftOfFireHydrantField.Equals(value) != true)) {
                    this.Within1000ftOfFireHydrantField = value;
                    this.RaisePropertyChanged("Within1000ftOfFireHydrant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> YearBuilt {
            get {
                return this.YearBuiltField;
            }
            set {
                if ((this.YearBuiltField.Equals(value) != true)) {
                    this.YearBuiltField = value;
                    this.RaisePropertyChanged("YearBuilt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZipCode {
            get {
                return this.ZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipCodeField, value) != true)) {
                    this.ZipCodeField = value;
                    this.RaisePropertyChanged("ZipCode");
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
