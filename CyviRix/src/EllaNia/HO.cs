namespace CyviRix.EllaNia {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HO", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public class HO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AMSInsQuoteIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AMSInsured2IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AMSInsuredIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ASIProgressiveAutoDiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AccreditedBuilderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AccreditedBuilderNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalLawOrdinanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AllOtherPerilsDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AllRisksCustomerIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AllRisksRiskIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AmericanStrategicPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnyLapsesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BCEGField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BasementPercentFinishedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildingCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BuildingCodeDiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BurglarAlarmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BusinessOnPremisesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarpetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CentralHeatAndAirField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaimsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaimsInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComputerCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConstructionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CovAFromClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageBPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageCPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageDPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageFField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentAnnualPremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentCarrierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentPolicyNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentlyInsuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DogLiabilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EPolicyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EarthquakeDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EdisonPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElectricalTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentBreakdownField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FamiliesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FireAlarmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FireHydrantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FireStationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FireplacesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FlPenWSPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FloodEndorsementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FloodPolicyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloodZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FoundationShapeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FoundationTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FrameConstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullBathCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullBathTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FungusMoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<Garages> GarageListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GatedCommunityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HalfBathCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HalfBathTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HardwoodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HaveWindMitFormField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HotTubField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HurricaneDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IBHSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentityTheftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImpactResistantRoofField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncreaseReplacementCostOnDwellingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool JacuzziField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Kitchen1CountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Kitchen1TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LaminateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoggerheadQuoteIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LossAssessmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LuxuryItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarbleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MasonryConstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MediationArbitrationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilesToCoastField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MonarchPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MonthsOwnerOccupiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MortgageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NamedStormDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NewPurchaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenWaterExposureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpeningProtectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpeningProtectionA3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OptionalPersonalPropertyReplacementCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OvationPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PersonalInjuryCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlumbingTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyEffectiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PoolField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PoolDivingboardSlideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PoolFenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PoolScreenedEnclosureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PorchDeckPatioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PorchRoofDifferentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryHeatSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PriorLiabilityLimitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyCurrentPolicyExpDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProtectedSubdivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProtectionClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurchaseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurchasePriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QualityGradeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RCEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RCEStyleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RefrigeratedContentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoofCoveringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoofDeckAttachmentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoofHipPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoofLossSettlementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoofMaterialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoofPortionFlatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoofShapeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoofWallConnectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SafecoPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SageSurePolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScreenedCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScreenedEnclosureSquareFeetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryWaterResistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SinkholeCoverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteAccessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SlideQuoteNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SlideRequestIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SmokersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SprinklersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SquareFeetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StoriesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StovesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StructureTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubdivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerrainField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerrazzoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerritoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TheftVandalismField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TileField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TowerHillPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnderConstructionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnderRenovationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitsInBuildingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitsInFirewallField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpdateElectricalYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpdateHeatingYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpdatePlumbingYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpdateRoofTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpdateRoofYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UsageTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VYRDWaterSensorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VinylField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WPI8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WallHeightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WaterBackupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WaterBackupAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WaterDamageExclusionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WaterDamageFoundationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WaterHeaterLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WaterHeaterYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WindHailDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WindMitInspectionCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WindMitInspectorLicenseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WindMitInspectorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WindMitigationInspectionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WindOnlyEligibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WindSpeedDesignField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WithinCityLimitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WoodBurningStoveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MirabexFloodDrpIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MirabexFloodHiscoxPolicyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MirabexFloodHiscoxPolicyOccurField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MirabexFloodHiscoxPolicyStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MirabexFloodQuoteNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearBuiltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Underwriting underwritingField;
        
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
        public string AMSInsQuoteId {
            get {
                return this.AMSInsQuoteIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AMSInsQuoteIdField, value) != true)) {
                    this.AMSInsQuoteIdField = value;
                    this.RaisePropertyChanged("AMSInsQuoteId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AMSInsured2Id {
            get {
                return this.AMSInsured2IdField;
            }
            set {
                if ((object.ReferenceEquals(this.AMSInsured2IdField, value) != true)) {
                    this.AMSInsured2IdField = value;
                    this.RaisePropertyChanged("AMSInsured2Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AMSInsuredId {
            get {
                return this.AMSInsuredIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AMSInsuredIdField, value) != true)) {
                    this.AMSInsuredIdField = value;
                    this.RaisePropertyChanged("AMSInsuredId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ASIProgressiveAutoDiscount {
            get {
                return this.ASIProgressiveAutoDiscountField;
            }
            set {
                if ((this.ASIProgressiveAutoDiscountField.Equals(value) != true)) {
                    this.ASIProgressiveAutoDiscountField = value;
                    this.RaisePropertyChanged("ASIProgressiveAutoDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccreditedBuilder {
            get {
                return this.AccreditedBuilderField;
            }
            set {
                if ((this.AccreditedBuilderField.Equals(value) != true)) {
                    this.AccreditedBuilderField = value;
                    this.RaisePropertyChanged("AccreditedBuilder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccreditedBuilderName {
            get {
                return this.AccreditedBuilderNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AccreditedBuilderNameField, value) != true)) {
                    this.AccreditedBuilderNameField = value;
                    this.RaisePropertyChanged("AccreditedBuilderName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalLawOrdinance {
            get {
                return this.AdditionalLawOrdinanceField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalLawOrdinanceField, value) != true)) {
                    this.AdditionalLawOrdinanceField = value;
                    this.RaisePropertyChanged("AdditionalLawOrdinance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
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
        public string Address2 {
            get {
                return this.Address2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address2Field, value) != true)) {
                    this.Address2Field = value;
                    this.RaisePropertyChanged("Address2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AllOtherPerilsDeductible {
            get {
                return this.AllOtherPerilsDeductibleField;
            }
            set {
                if ((object.ReferenceEquals(this.AllOtherPerilsDeductibleField, value) != true)) {
                    this.AllOtherPerilsDeductibleField = value;
                    this.RaisePropertyChanged("AllOtherPerilsDeductible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AllRisksCustomerId {
            get {
                return this.AllRisksCustomerIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AllRisksCustomerIdField, value) != true)) {
                    this.AllRisksCustomerIdField = value;
                    this.RaisePropertyChanged("AllRisksCustomerId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AllRisksRiskId {
            get {
                return this.AllRisksRiskIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AllRisksRiskIdField, value) != true)) {
                    this.AllRisksRiskIdField = value;
                    this.RaisePropertyChanged("AllRisksRiskId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AmericanStrategicPolicyId {
            get {
                return this.AmericanStrategicPolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AmericanStrategicPolicyIdField, value) != true)) {
                    this.AmericanStrategicPolicyIdField = value;
                    this.RaisePropertyChanged("AmericanStrategicPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnyLapses {
            get {
                return this.AnyLapsesField;
            }
            set {
                if ((object.ReferenceEquals(this.AnyLapsesField, value) != true)) {
                    this.AnyLapsesField = value;
                    this.RaisePropertyChanged("AnyLapses");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BCEG {
            get {
                return this.BCEGField;
            }
            set {
                if ((object.ReferenceEquals(this.BCEGField, value) != true)) {
                    this.BCEGField = value;
                    this.RaisePropertyChanged("BCEG");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BasementPercentFinished {
            get {
                return this.BasementPercentFinishedField;
            }
            set {
                if ((object.ReferenceEquals(this.BasementPercentFinishedField, value) != true)) {
                    this.BasementPercentFinishedField = value;
                    this.RaisePropertyChanged("BasementPercentFinished");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillTo {
            get {
                return this.BillToField;
            }
            set {
                if ((object.ReferenceEquals(this.BillToField, value) != true)) {
                    this.BillToField = value;
                    this.RaisePropertyChanged("BillTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildingCode {
            get {
                return this.BuildingCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildingCodeField, value) != true)) {
                    this.BuildingCodeField = value;
                    this.RaisePropertyChanged("BuildingCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BuildingCodeDiscount {
            get {
                return this.BuildingCodeDiscountField;
            }
            set {
                if ((object.ReferenceEquals(this.BuildingCodeDiscountField, value) != true)) {
                    this.BuildingCodeDiscountField = value;
                    this.RaisePropertyChanged("BuildingCodeDiscount");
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
        public string BusinessOnPremises {
            get {
                return this.BusinessOnPremisesField;
            }
            set {
                if ((object.ReferenceEquals(this.BusinessOnPremisesField, value) != true)) {
                    this.BusinessOnPremisesField = value;
                    this.RaisePropertyChanged("BusinessOnPremises");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Carpet {
            get {
                return this.CarpetField;
            }
            set {
                if ((object.ReferenceEquals(this.CarpetField, value) != true)) {
                    this.CarpetField = value;
                    this.RaisePropertyChanged("Carpet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CentralHeatAndAir {
            get {
                return this.CentralHeatAndAirField;
            }
            set {
                if ((object.ReferenceEquals(this.CentralHeatAndAirField, value) != true)) {
                    this.CentralHeatAndAirField = value;
                    this.RaisePropertyChanged("CentralHeatAndAir");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Claims {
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
        public string ClaimsInfo {
            get {
                return this.ClaimsInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaimsInfoField, value) != true)) {
                    this.ClaimsInfoField = value;
                    this.RaisePropertyChanged("ClaimsInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputerCoverage {
            get {
                return this.ComputerCoverageField;
            }
            set {
                if ((object.ReferenceEquals(this.ComputerCoverageField, value) != true)) {
                    this.ComputerCoverageField = value;
                    this.RaisePropertyChanged("ComputerCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Construction {
            get {
                return this.ConstructionField;
            }
            set {
                if ((object.ReferenceEquals(this.ConstructionField, value) != true)) {
                    this.ConstructionField = value;
                    this.RaisePropertyChanged("Construction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ConstructionType {
            get {
                return this.ConstructionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ConstructionTypeField, value) != true)) {
                    this.ConstructionTypeField = value;
                    this.RaisePropertyChanged("ConstructionType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string County {
            get {
                return this.CountyField;
            }
            set {
                if ((object.ReferenceEquals(this.CountyField, value) != true)) {
                    this.CountyField = value;
                    this.RaisePropertyChanged("County");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CovAFromClient {
            get {
                return this.CovAFromClientField;
            }
            set {
                if ((this.CovAFromClientField.Equals(value) != true)) {
                    this.CovAFromClientField = value;
                    this.RaisePropertyChanged("CovAFromClient");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverageA {
            get {
                return this.CoverageAField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverageAField, value) != true)) {
                    this.CoverageAField = value;
                    this.RaisePropertyChanged("CoverageA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverageB {
            get {
                return this.CoverageBField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverageBField, value) != true)) {
                    this.CoverageBField = value;
                    this.RaisePropertyChanged("CoverageB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverageBPercent {
            get {
                return this.CoverageBPercentField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverageBPercentField, value) != true)) {
                    this.CoverageBPercentField = value;
                    this.RaisePropertyChanged("CoverageBPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverageC {
            get {
                return this.CoverageCField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverageCField, value) != true)) {
                    this.CoverageCField = value;
                    this.RaisePropertyChanged("CoverageC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverageCPercent {
            get {
                return this.CoverageCPercentField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverageCPercentField, value) != true)) {
                    this.CoverageCPercentField = value;
                    this.RaisePropertyChanged("CoverageCPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverageD {
            get {
                return this.CoverageDField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverageDField, value) != true)) {
                    this.CoverageDField = value;
                    this.RaisePropertyChanged("CoverageD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverageDPercent {
            get {
                return this.CoverageDPercentField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverageDPercentField, value) != true)) {
                    this.CoverageDPercentField = value;
                    this.RaisePropertyChanged("CoverageDPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverageE {
            get {
                return this.CoverageEField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverageEField, value) != true)) {
                    this.CoverageEField = value;
                    this.RaisePropertyChanged("CoverageE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoverageF {
            get {
                return this.CoverageFField;
            }
            set {
                if ((object.ReferenceEquals(this.CoverageFField, value) != true)) {
                    this.CoverageFField = value;
                    this.RaisePropertyChanged("CoverageF");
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
        public bool DogLiability {
            get {
                return this.DogLiabilityField;
            }
            set {
                if ((this.DogLiabilityField.Equals(value) != true)) {
                    this.DogLiabilityField = value;
                    this.RaisePropertyChanged("DogLiability");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EPolicy {
            get {
                return this.EPolicyField;
            }
            set {
                if ((this.EPolicyField.Equals(value) != true)) {
                    this.EPolicyField = value;
                    this.RaisePropertyChanged("EPolicy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EarthquakeDeductible {
            get {
                return this.EarthquakeDeductibleField;
            }
            set {
                if ((object.ReferenceEquals(this.EarthquakeDeductibleField, value) != true)) {
                    this.EarthquakeDeductibleField = value;
                    this.RaisePropertyChanged("EarthquakeDeductible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EdisonPolicyId {
            get {
                return this.EdisonPolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.EdisonPolicyIdField, value) != true)) {
                    this.EdisonPolicyIdField = value;
                    this.RaisePropertyChanged("EdisonPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElectricalType {
            get {
                return this.ElectricalTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ElectricalTypeField, value) != true)) {
                    this.ElectricalTypeField = value;
                    this.RaisePropertyChanged("ElectricalType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentBreakdown {
            get {
                return this.EquipmentBreakdownField;
            }
            set {
                if ((this.EquipmentBreakdownField.Equals(value) != true)) {
                    this.EquipmentBreakdownField = value;
                    this.RaisePropertyChanged("EquipmentBreakdown");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Families {
            get {
                return this.FamiliesField;
            }
            set {
                if ((object.ReferenceEquals(this.FamiliesField, value) != true)) {
                    this.FamiliesField = value;
                    this.RaisePropertyChanged("Families");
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
        public string FireHydrant {
            get {
                return this.FireHydrantField;
            }
            set {
                if ((object.ReferenceEquals(this.FireHydrantField, value) != true)) {
                    this.FireHydrantField = value;
                    this.RaisePropertyChanged("FireHydrant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FireStation {
            get {
                return this.FireStationField;
            }
            set {
                if ((object.ReferenceEquals(this.FireStationField, value) != true)) {
                    this.FireStationField = value;
                    this.RaisePropertyChanged("FireStation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fireplaces {
            get {
                return this.FireplacesField;
            }
            set {
                if ((object.ReferenceEquals(this.FireplacesField, value) != true)) {
                    this.FireplacesField = value;
                    this.RaisePropertyChanged("Fireplaces");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FlPenWSPolicyId {
            get {
                return this.FlPenWSPolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.FlPenWSPolicyIdField, value) != true)) {
                    this.FlPenWSPolicyIdField = value;
                    this.RaisePropertyChanged("FlPenWSPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FloodEndorsement {
            get {
                return this.FloodEndorsementField;
            }
            set {
                if ((this.FloodEndorsementField.Equals(value) != true)) {
                    this.FloodEndorsementField = value;
                    this.RaisePropertyChanged("FloodEndorsement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FloodPolicy {
            get {
                return this.FloodPolicyField;
            }
            set {
                if ((this.FloodPolicyField.Equals(value) != true)) {
                    this.FloodPolicyField = value;
                    this.RaisePropertyChanged("FloodPolicy");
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
        public string Floor {
            get {
                return this.FloorField;
            }
            set {
                if ((object.ReferenceEquals(this.FloorField, value) != true)) {
                    this.FloorField = value;
                    this.RaisePropertyChanged("Floor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormType {
            get {
                return this.FormTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FormTypeField, value) != true)) {
                    this.FormTypeField = value;
                    this.RaisePropertyChanged("FormType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FoundationShape {
            get {
                return this.FoundationShapeField;
            }
            set {
                if ((object.ReferenceEquals(this.FoundationShapeField, value) != true)) {
                    this.FoundationShapeField = value;
                    this.RaisePropertyChanged("FoundationShape");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FoundationType {
            get {
                return this.FoundationTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FoundationTypeField, value) != true)) {
                    this.FoundationTypeField = value;
                    this.RaisePropertyChanged("FoundationType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FrameConstruction {
            get {
                return this.FrameConstructionField;
            }
            set {
                if ((object.ReferenceEquals(this.FrameConstructionField, value) != true)) {
                    this.FrameConstructionField = value;
                    this.RaisePropertyChanged("FrameConstruction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullBathCount {
            get {
                return this.FullBathCountField;
            }
            set {
                if ((object.ReferenceEquals(this.FullBathCountField, value) != true)) {
                    this.FullBathCountField = value;
                    this.RaisePropertyChanged("FullBathCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullBathType {
            get {
                return this.FullBathTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.FullBathTypeField, value) != true)) {
                    this.FullBathTypeField = value;
                    this.RaisePropertyChanged("FullBathType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FungusMold {
            get {
                return this.FungusMoldField;
            }
            set {
                if ((object.ReferenceEquals(this.FungusMoldField, value) != true)) {
                    this.FungusMoldField = value;
                    this.RaisePropertyChanged("FungusMold");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Garages> GarageList {
            get {
                return this.GarageListField;
            }
            set {
                if ((object.ReferenceEquals(this.GarageListField, value) != true)) {
                    this.GarageListField = value;
                    this.RaisePropertyChanged("GarageList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GatedCommunity {
            get {
                return this.GatedCommunityField;
            }
            set {
                if ((object.ReferenceEquals(this.GatedCommunityField, value) != true)) {
                    this.GatedCommunityField = value;
                    this.RaisePropertyChanged("GatedCommunity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HalfBathCount {
            get {
                return this.HalfBathCountField;
            }
            set {
                if ((object.ReferenceEquals(this.HalfBathCountField, value) != true)) {
                    this.HalfBathCountField = value;
                    this.RaisePropertyChanged("HalfBathCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HalfBathType {
            get {
                return this.HalfBathTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.HalfBathTypeField, value) != true)) {
                    this.HalfBathTypeField = value;
                    this.RaisePropertyChanged("HalfBathType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hardwood {
            get {
                return this.HardwoodField;
            }
            set {
                if ((object.ReferenceEquals(this.HardwoodField, value) != true)) {
                    this.HardwoodField = value;
                    this.RaisePropertyChanged("Hardwood");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HaveWindMitForm {
            get {
                return this.HaveWindMitFormField;
            }
            set {
                if ((this.HaveWindMitFormField.Equals(value) != true)) {
                    this.HaveWindMitFormField = value;
                    this.RaisePropertyChanged("HaveWindMitForm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HotTub {
            get {
                return this.HotTubField;
            }
            set {
                if ((this.HotTubField.Equals(value) != true)) {
                    this.HotTubField = value;
                    this.RaisePropertyChanged("HotTub");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HurricaneDeductible {
            get {
                return this.HurricaneDeductibleField;
            }
            set {
                if ((object.ReferenceEquals(this.HurricaneDeductibleField, value) != true)) {
                    this.HurricaneDeductibleField = value;
                    this.RaisePropertyChanged("HurricaneDeductible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IBHS {
            get {
                return this.IBHSField;
            }
            set {
                if ((object.ReferenceEquals(this.IBHSField, value) != true)) {
                    this.IBHSField = value;
                    this.RaisePropertyChanged("IBHS");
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
        public bool IdentityTheft {
            get {
                return this.IdentityTheftField;
            }
            set {
                if ((this.IdentityTheftField.Equals(value) != true)) {
                    this.IdentityTheftField = value;
                    this.RaisePropertyChanged("IdentityTheft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImpactResistantRoof {
            get {
                return this.ImpactResistantRoofField;
            }
            set {
                if ((object.ReferenceEquals(this.ImpactResistantRoofField, value) != true)) {
                    this.ImpactResistantRoofField = value;
                    this.RaisePropertyChanged("ImpactResistantRoof");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncreaseReplacementCostOnDwelling {
            get {
                return this.IncreaseReplacementCostOnDwellingField;
            }
            set {
                if ((this.IncreaseReplacementCostOnDwellingField.Equals(value) != true)) {
                    this.IncreaseReplacementCostOnDwellingField = value;
                    this.RaisePropertyChanged("IncreaseReplacementCostOnDwelling");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Jacuzzi {
            get {
                return this.JacuzziField;
            }
            set {
                if ((this.JacuzziField.Equals(value) != true)) {
                    this.JacuzziField = value;
                    this.RaisePropertyChanged("Jacuzzi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kitchen1Count {
            get {
                return this.Kitchen1CountField;
            }
            set {
                if ((object.ReferenceEquals(this.Kitchen1CountField, value) != true)) {
                    this.Kitchen1CountField = value;
                    this.RaisePropertyChanged("Kitchen1Count");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kitchen1Type {
            get {
                return this.Kitchen1TypeField;
            }
            set {
                if ((object.ReferenceEquals(this.Kitchen1TypeField, value) != true)) {
                    this.Kitchen1TypeField = value;
                    this.RaisePropertyChanged("Kitchen1Type");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Laminate {
            get {
                return this.LaminateField;
            }
            set {
                if ((object.ReferenceEquals(this.LaminateField, value) != true)) {
                    this.LaminateField = value;
                    this.RaisePropertyChanged("Laminate");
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
        public string LoggerheadQuoteId {
            get {
                return this.LoggerheadQuoteIdField;
            }
            set {
                if ((object.ReferenceEquals(this.LoggerheadQuoteIdField, value) != true)) {
                    this.LoggerheadQuoteIdField = value;
                    this.RaisePropertyChanged("LoggerheadQuoteId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LossAssessment {
            get {
                return this.LossAssessmentField;
            }
            set {
                if ((object.ReferenceEquals(this.LossAssessmentField, value) != true)) {
                    this.LossAssessmentField = value;
                    this.RaisePropertyChanged("LossAssessment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LuxuryItems {
            get {
                return this.LuxuryItemsField;
            }
            set {
                if ((object.ReferenceEquals(this.LuxuryItemsField, value) != true)) {
                    this.LuxuryItemsField = value;
                    this.RaisePropertyChanged("LuxuryItems");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Marble {
            get {
                return this.MarbleField;
            }
            set {
                if ((object.ReferenceEquals(this.MarbleField, value) != true)) {
                    this.MarbleField = value;
                    this.RaisePropertyChanged("Marble");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasonryConstruction {
            get {
                return this.MasonryConstructionField;
            }
            set {
                if ((object.ReferenceEquals(this.MasonryConstructionField, value) != true)) {
                    this.MasonryConstructionField = value;
                    this.RaisePropertyChanged("MasonryConstruction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MediationArbitration {
            get {
                return this.MediationArbitrationField;
            }
            set {
                if ((this.MediationArbitrationField.Equals(value) != true)) {
                    this.MediationArbitrationField = value;
                    this.RaisePropertyChanged("MediationArbitration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilesToCoast {
            get {
                return this.MilesToCoastField;
            }
            set {
                if ((object.ReferenceEquals(this.MilesToCoastField, value) != true)) {
                    this.MilesToCoastField = value;
                    this.RaisePropertyChanged("MilesToCoast");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MonarchPolicyId {
            get {
                return this.MonarchPolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.MonarchPolicyIdField, value) != true)) {
                    this.MonarchPolicyIdField = value;
                    this.RaisePropertyChanged("MonarchPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MonthsOwnerOccupied {
            get {
                return this.MonthsOwnerOccupiedField;
            }
            set {
                if ((object.ReferenceEquals(this.MonthsOwnerOccupiedField, value) != true)) {
                    this.MonthsOwnerOccupiedField = value;
                    this.RaisePropertyChanged("MonthsOwnerOccupied");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mortgage {
            get {
                return this.MortgageField;
            }
            set {
                if ((object.ReferenceEquals(this.MortgageField, value) != true)) {
                    this.MortgageField = value;
                    this.RaisePropertyChanged("Mortgage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NamedStormDeductible {
            get {
                return this.NamedStormDeductibleField;
            }
            set {
                if ((object.ReferenceEquals(this.NamedStormDeductibleField, value) != true)) {
                    this.NamedStormDeductibleField = value;
                    this.RaisePropertyChanged("NamedStormDeductible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewPurchase {
            get {
                return this.NewPurchaseField;
            }
            set {
                if ((object.ReferenceEquals(this.NewPurchaseField, value) != true)) {
                    this.NewPurchaseField = value;
                    this.RaisePropertyChanged("NewPurchase");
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
        public bool OpenWaterExposure {
            get {
                return this.OpenWaterExposureField;
            }
            set {
                if ((this.OpenWaterExposureField.Equals(value) != true)) {
                    this.OpenWaterExposureField = value;
                    this.RaisePropertyChanged("OpenWaterExposure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OpeningProtection {
            get {
                return this.OpeningProtectionField;
            }
            set {
                if ((object.ReferenceEquals(this.OpeningProtectionField, value) != true)) {
                    this.OpeningProtectionField = value;
                    this.RaisePropertyChanged("OpeningProtection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpeningProtectionA3 {
            get {
                return this.OpeningProtectionA3Field;
            }
            set {
                if ((this.OpeningProtectionA3Field.Equals(value) != true)) {
                    this.OpeningProtectionA3Field = value;
                    this.RaisePropertyChanged("OpeningProtectionA3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OptionalPersonalPropertyReplacementCost {
            get {
                return this.OptionalPersonalPropertyReplacementCostField;
            }
            set {
                if ((this.OptionalPersonalPropertyReplacementCostField.Equals(value) != true)) {
                    this.OptionalPersonalPropertyReplacementCostField = value;
                    this.RaisePropertyChanged("OptionalPersonalPropertyReplacementCost");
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
        public string OvationPolicyId {
            get {
                return this.OvationPolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.OvationPolicyIdField, value) != true)) {
                    this.OvationPolicyIdField = value;
                    this.RaisePropertyChanged("OvationPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PersonalInjuryCoverage {
            get {
                return this.PersonalInjuryCoverageField;
            }
            set {
                if ((this.PersonalInjuryCoverageField.Equals(value) != true)) {
                    this.PersonalInjuryCoverageField = value;
                    this.RaisePropertyChanged("PersonalInjuryCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlumbingType {
            get {
                return this.PlumbingTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.PlumbingTypeField, value) != true)) {
                    this.PlumbingTypeField = value;
                    this.RaisePropertyChanged("PlumbingType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PolicyEffectiveDate {
            get {
                return this.PolicyEffectiveDateField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyEffectiveDateField, value) != true)) {
                    this.PolicyEffectiveDateField = value;
                    this.RaisePropertyChanged("PolicyEffectiveDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Pool {
            get {
                return this.PoolField;
            }
            set {
                if ((object.ReferenceEquals(this.PoolField, value) != true)) {
                    this.PoolField = value;
                    this.RaisePropertyChanged("Pool");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PoolDivingboardSlide {
            get {
                return this.PoolDivingboardSlideField;
            }
            set {
                if ((this.PoolDivingboardSlideField.Equals(value) != true)) {
                    this.PoolDivingboardSlideField = value;
                    this.RaisePropertyChanged("PoolDivingboardSlide");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PoolFence {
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
        public bool PoolScreenedEnclosure {
            get {
                return this.PoolScreenedEnclosureField;
            }
            set {
                if ((this.PoolScreenedEnclosureField.Equals(value) != true)) {
                    this.PoolScreenedEnclosureField = value;
                    this.RaisePropertyChanged("PoolScreenedEnclosure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PorchDeckPatio {
            get {
                return this.PorchDeckPatioField;
            }
            set {
                if ((object.ReferenceEquals(this.PorchDeckPatioField, value) != true)) {
                    this.PorchDeckPatioField = value;
                    this.RaisePropertyChanged("PorchDeckPatio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PorchRoofDifferent {
            get {
                return this.PorchRoofDifferentField;
            }
            set {
                if ((this.PorchRoofDifferentField.Equals(value) != true)) {
                    this.PorchRoofDifferentField = value;
                    this.RaisePropertyChanged("PorchRoofDifferent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryHeatSource {
            get {
                return this.PrimaryHeatSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryHeatSourceField, value) != true)) {
                    this.PrimaryHeatSourceField = value;
                    this.RaisePropertyChanged("PrimaryHeatSource");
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
        public string PropertyCurrentPolicyExpDate {
            get {
                return this.PropertyCurrentPolicyExpDateField;
            }
            set {
                if ((object.ReferenceEquals(this.PropertyCurrentPolicyExpDateField, value) != true)) {
                    this.PropertyCurrentPolicyExpDateField = value;
                    this.RaisePropertyChanged("PropertyCurrentPolicyExpDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProtectedSubdivision {
            get {
                return this.ProtectedSubdivisionField;
            }
            set {
                if ((this.ProtectedSubdivisionField.Equals(value) != true)) {
                    this.ProtectedSubdivisionField = value;
                    this.RaisePropertyChanged("ProtectedSubdivision");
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
        public string PurchaseDate {
            get {
                return this.PurchaseDateField;
            }
            set {
                if ((object.ReferenceEquals(this.PurchaseDateField, value) != true)) {
                    this.PurchaseDateField = value;
                    this.RaisePropertyChanged("PurchaseDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurchasePrice {
            get {
                return this.PurchasePriceField;
            }
            set {
                if ((object.ReferenceEquals(this.PurchasePriceField, value) != true)) {
                    this.PurchasePriceField = value;
                    this.RaisePropertyChanged("PurchasePrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QualityGrade {
            get {
                return this.QualityGradeField;
            }
            set {
                if ((object.ReferenceEquals(this.QualityGradeField, value) != true)) {
                    this.QualityGradeField = value;
                    this.RaisePropertyChanged("QualityGrade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RCE {
            get {
                return this.RCEField;
            }
            set {
                if ((this.RCEField.Equals(value) != true)) {
                    this.RCEField = value;
                    this.RaisePropertyChanged("RCE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RCEStyle {
            get {
                return this.RCEStyleField;
            }
            set {
                if ((object.ReferenceEquals(this.RCEStyleField, value) != true)) {
                    this.RCEStyleField = value;
                    this.RaisePropertyChanged("RCEStyle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RefrigeratedContents {
            get {
                return this.RefrigeratedContentsField;
            }
            set {
                if ((this.RefrigeratedContentsField.Equals(value) != true)) {
                    this.RefrigeratedContentsField = value;
                    this.RaisePropertyChanged("RefrigeratedContents");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoofCovering {
            get {
                return this.RoofCoveringField;
            }
            set {
                if ((object.ReferenceEquals(this.RoofCoveringField, value) != true)) {
                    this.RoofCoveringField = value;
                    this.RaisePropertyChanged("RoofCovering");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoofDeckAttachment {
            get {
                return this.RoofDeckAttachmentField;
            }
            set {
                if ((object.ReferenceEquals(this.RoofDeckAttachmentField, value) != true)) {
                    this.RoofDeckAttachmentField = value;
                    this.RaisePropertyChanged("RoofDeckAttachment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoofHipPercent {
            get {
                return this.RoofHipPercentField;
            }
            set {
                if ((object.ReferenceEquals(this.RoofHipPercentField, value) != true)) {
                    this.RoofHipPercentField = value;
                    this.RaisePropertyChanged("RoofHipPercent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoofLossSettlement {
            get {
                return this.RoofLossSettlementField;
            }
            set {
                if ((object.ReferenceEquals(this.RoofLossSettlementField, value) != true)) {
                    this.RoofLossSettlementField = value;
                    this.RaisePropertyChanged("RoofLossSettlement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoofMaterial {
            get {
                return this.RoofMaterialField;
            }
            set {
                if ((object.ReferenceEquals(this.RoofMaterialField, value) != true)) {
                    this.RoofMaterialField = value;
                    this.RaisePropertyChanged("RoofMaterial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoofPortionFlat {
            get {
                return this.RoofPortionFlatField;
            }
            set {
                if ((this.RoofPortionFlatField.Equals(value) != true)) {
                    this.RoofPortionFlatField = value;
                    this.RaisePropertyChanged("RoofPortionFlat");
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
        public string RoofWallConnection {
            get {
                return this.RoofWallConnectionField;
            }
            set {
                if ((object.ReferenceEquals(this.RoofWallConnectionField, value) != true)) {
                    this.RoofWallConnectionField = value;
                    this.RaisePropertyChanged("RoofWallConnection");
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
        public string SageSurePolicyId {
            get {
                return this.SageSurePolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SageSurePolicyIdField, value) != true)) {
                    this.SageSurePolicyIdField = value;
                    this.RaisePropertyChanged("SageSurePolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScreenedCoverage {
            get {
                return this.ScreenedCoverageField;
            }
            set {
                if ((object.ReferenceEquals(this.ScreenedCoverageField, value) != true)) {
                    this.ScreenedCoverageField = value;
                    this.RaisePropertyChanged("ScreenedCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScreenedEnclosureSquareFeet {
            get {
                return this.ScreenedEnclosureSquareFeetField;
            }
            set {
                if ((object.ReferenceEquals(this.ScreenedEnclosureSquareFeetField, value) != true)) {
                    this.ScreenedEnclosureSquareFeetField = value;
                    this.RaisePropertyChanged("ScreenedEnclosureSquareFeet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondaryWaterResistance {
            get {
                return this.SecondaryWaterResistanceField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryWaterResistanceField, value) != true)) {
                    this.SecondaryWaterResistanceField = value;
                    this.RaisePropertyChanged("SecondaryWaterResistance");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLine {
            get {
                return this.ServiceLineField;
            }
            set {
                if ((this.ServiceLineField.Equals(value) != true)) {
                    this.ServiceLineField = value;
                    this.RaisePropertyChanged("ServiceLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SinkholeCoverage {
            get {
                return this.SinkholeCoverageField;
            }
            set {
                if ((this.SinkholeCoverageField.Equals(value) != true)) {
                    this.SinkholeCoverageField = value;
                    this.RaisePropertyChanged("SinkholeCoverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteAccess {
            get {
                return this.SiteAccessField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteAccessField, value) != true)) {
                    this.SiteAccessField = value;
                    this.RaisePropertyChanged("SiteAccess");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SlideQuoteNumber {
            get {
                return this.SlideQuoteNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SlideQuoteNumberField, value) != true)) {
                    this.SlideQuoteNumberField = value;
                    this.RaisePropertyChanged("SlideQuoteNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SlideRequestID {
            get {
                return this.SlideRequestIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SlideRequestIDField, value) != true)) {
                    this.SlideRequestIDField = value;
                    this.RaisePropertyChanged("SlideRequestID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Smokers {
            get {
                return this.SmokersField;
            }
            set {
                if ((this.SmokersField.Equals(value) != true)) {
                    this.SmokersField = value;
                    this.RaisePropertyChanged("Smokers");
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
        public string SquareFeet {
            get {
                return this.SquareFeetField;
            }
            set {
                if ((object.ReferenceEquals(this.SquareFeetField, value) != true)) {
                    this.SquareFeetField = value;
                    this.RaisePropertyChanged("SquareFeet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateField, value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stories {
            get {
                return this.StoriesField;
            }
            set {
                if ((object.ReferenceEquals(this.StoriesField, value) != true)) {
                    this.StoriesField = value;
                    this.RaisePropertyChanged("Stories");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Stoves {
            get {
                return this.StovesField;
            }
            set {
                if ((object.ReferenceEquals(this.StovesField, value) != true)) {
                    this.StovesField = value;
                    this.RaisePropertyChanged("Stoves");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StructureType {
            get {
                return this.StructureTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.StructureTypeField, value) != true)) {
                    this.StructureTypeField = value;
                    this.RaisePropertyChanged("StructureType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subdivision {
            get {
                return this.SubdivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.SubdivisionField, value) != true)) {
                    this.SubdivisionField = value;
                    this.RaisePropertyChanged("Subdivision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Terrain {
            get {
                return this.TerrainField;
            }
            set {
                if ((object.ReferenceEquals(this.TerrainField, value) != true)) {
                    this.TerrainField = value;
                    this.RaisePropertyChanged("Terrain");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Terrazzo {
            get {
                return this.TerrazzoField;
            }
            set {
                if ((object.ReferenceEquals(this.TerrazzoField, value) != true)) {
                    this.TerrazzoField = value;
                    this.RaisePropertyChanged("Terrazzo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Territory {
            get {
                return this.TerritoryField;
            }
            set {
                if ((object.ReferenceEquals(this.TerritoryField, value) != true)) {
                    this.TerritoryField = value;
                    this.RaisePropertyChanged("Territory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TheftVandalism {
            get {
                return this.TheftVandalismField;
            }
            set {
                if ((this.TheftVandalismField.Equals(value) != true)) {
                    this.TheftVandalismField = value;
                    this.RaisePropertyChanged("TheftVandalism");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tile {
            get {
                return this.TileField;
            }
            set {
                if ((object.ReferenceEquals(this.TileField, value) != true)) {
                    this.TileField = value;
                    this.RaisePropertyChanged("Tile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TowerHillPolicyId {
            get {
                return this.TowerHillPolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.TowerHillPolicyIdField, value) != true)) {
                    this.TowerHillPolicyIdField = value;
                    this.RaisePropertyChanged("TowerHillPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnderConstruction {
            get {
                return this.UnderConstructionField;
            }
            set {
                if ((this.UnderConstructionField.Equals(value) != true)) {
                    this.UnderConstructionField = value;
                    this.RaisePropertyChanged("UnderConstruction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnderRenovation {
            get {
                return this.UnderRenovationField;
            }
            set {
                if ((this.UnderRenovationField.Equals(value) != true)) {
                    this.UnderRenovationField = value;
                    this.RaisePropertyChanged("UnderRenovation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitsInBuilding {
            get {
                return this.UnitsInBuildingField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitsInBuildingField, value) != true)) {
                    this.UnitsInBuildingField = value;
                    this.RaisePropertyChanged("UnitsInBuilding");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UnitsInFirewall {
            get {
                return this.UnitsInFirewallField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitsInFirewallField, value) != true)) {
                    this.UnitsInFirewallField = value;
                    this.RaisePropertyChanged("UnitsInFirewall");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateElectricalYear {
            get {
                return this.UpdateElectricalYearField;
            }
            set {
                if ((object.ReferenceEquals(this.UpdateElectricalYearField, value) != true)) {
                    this.UpdateElectricalYearField = value;
                    this.RaisePropertyChanged("UpdateElectricalYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateHeatingYear {
            get {
                return this.UpdateHeatingYearField;
            }
            set {
                if ((object.ReferenceEquals(this.UpdateHeatingYearField, value) != true)) {
                    this.UpdateHeatingYearField = value;
                    this.RaisePropertyChanged("UpdateHeatingYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdatePlumbingYear {
            get {
                return this.UpdatePlumbingYearField;
            }
            set {
                if ((object.ReferenceEquals(this.UpdatePlumbingYearField, value) != true)) {
                    this.UpdatePlumbingYearField = value;
                    this.RaisePropertyChanged("UpdatePlumbingYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateRoofType {
            get {
                return this.UpdateRoofTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.UpdateRoofTypeField, value) != true)) {
                    this.UpdateRoofTypeField = value;
                    this.RaisePropertyChanged("UpdateRoofType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpdateRoofYear {
            get {
                return this.UpdateRoofYearField;
            }
            set {
                if ((object.ReferenceEquals(this.UpdateRoofYearField, value) != true)) {
                    this.UpdateRoofYearField = value;
                    this.RaisePropertyChanged("UpdateRoofYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UsageType {
            get {
                return this.UsageTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.UsageTypeField, value) != true)) {
                    this.UsageTypeField = value;
                    this.RaisePropertyChanged("UsageType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VYRDWaterSensor {
            get {
                return this.VYRDWaterSensorField;
            }
            set {
                if ((object.ReferenceEquals(this.VYRDWaterSensorField, value) != true)) {
                    this.VYRDWaterSensorField = value;
                    this.RaisePropertyChanged("VYRDWaterSensor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vinyl {
            get {
                return this.VinylField;
            }
            set {
                if ((object.ReferenceEquals(this.VinylField, value) != true)) {
                    this.VinylField = value;
                    this.RaisePropertyChanged("Vinyl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WPI8 {
            get {
                return this.WPI8Field;
            }
            set {
                if ((this.WPI8Field.Equals(value) != true)) {
                    this.WPI8Field = value;
                    this.RaisePropertyChanged("WPI8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WallHeight {
            get {
                return this.WallHeightField;
            }
            set {
                if ((object.ReferenceEquals(this.WallHeightField, value) != true)) {
                    this.WallHeightField = value;
                    this.RaisePropertyChanged("WallHeight");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WaterBackup {
            get {
                return this.WaterBackupField;
            }
            set {
                if ((this.WaterBackupField.Equals(value) != true)) {
                    this.WaterBackupField = value;
                    this.RaisePropertyChanged("WaterBackup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WaterBackupAmount {
            get {
                return this.WaterBackupAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.WaterBackupAmountField, value) != true)) {
                    this.WaterBackupAmountField = value;
                    this.RaisePropertyChanged("WaterBackupAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WaterDamageExclusion {
            get {
                return this.WaterDamageExclusionField;
            }
            set {
                if ((this.WaterDamageExclusionField.Equals(value) != true)) {
                    this.WaterDamageExclusionField = value;
                    this.RaisePropertyChanged("WaterDamageExclusion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WaterDamageFoundation {
            get {
                return this.WaterDamageFoundationField;
            }
            set {
                if ((this.WaterDamageFoundationField.Equals(value) != true)) {
                    this.WaterDamageFoundationField = value;
                    this.RaisePropertyChanged("WaterDamageFoundation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WaterHeaterLocation {
            get {
                return this.WaterHeaterLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.WaterHeaterLocationField, value) != true)) {
                    this.WaterHeaterLocationField = value;
                    this.RaisePropertyChanged("WaterHeaterLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WaterHeaterYear {
            get {
                return this.WaterHeaterYearField;
            }
            set {
                if ((object.ReferenceEquals(this.WaterHeaterYearField, value) != true)) {
                    this.WaterHeaterYearField = value;
                    this.RaisePropertyChanged("WaterHeaterYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindHailDeductible {
            get {
                return this.WindHailDeductibleField;
            }
            set {
                if ((object.ReferenceEquals(this.WindHailDeductibleField, value) != true)) {
                    this.WindHailDeductibleField = value;
                    this.RaisePropertyChanged("WindHailDeductible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindMitInspectionCompany {
            get {
                return this.WindMitInspectionCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.WindMitInspectionCompanyField, value) != true)) {
                    this.WindMitInspectionCompanyField = value;
                    this.RaisePropertyChanged("WindMitInspectionCompany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindMitInspectorLicenseNumber {
            get {
                return this.WindMitInspectorLicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.WindMitInspectorLicenseNumberField, value) != true)) {
                    this.WindMitInspectorLicenseNumberField = value;
                    this.RaisePropertyChanged("WindMitInspectorLicenseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindMitInspectorName {
            get {
                return this.WindMitInspectorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.WindMitInspectorNameField, value) != true)) {
                    this.WindMitInspectorNameField = value;
                    this.RaisePropertyChanged("WindMitInspectorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindMitigationInspectionDate {
            get {
                return this.WindMitigationInspectionDateField;
            }
            set {
                if ((object.ReferenceEquals(this.WindMitigationInspectionDateField, value) != true)) {
                    this.WindMitigationInspectionDateField = value;
                    this.RaisePropertyChanged("WindMitigationInspectionDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindOnlyEligible {
            get {
                return this.WindOnlyEligibleField;
            }
            set {
                if ((object.ReferenceEquals(this.WindOnlyEligibleField, value) != true)) {
                    this.WindOnlyEligibleField = value;
                    this.RaisePropertyChanged("WindOnlyEligible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WindSpeedDesign {
            get {
                return this.WindSpeedDesignField;
            }
            set {
                if ((object.ReferenceEquals(this.WindSpeedDesignField, value) != true)) {
                    this.WindSpeedDesignField = value;
                    this.RaisePropertyChanged("WindSpeedDesign");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WithinCityLimits {
            get {
                return this.WithinCityLimitsField;
            }
            set {
                if ((this.WithinCityLimitsField.Equals(value) != true)) {
                    this.WithinCityLimitsField = value;
                    this.RaisePropertyChanged("WithinCityLimits");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WoodBurningStove {
            get {
                return this.WoodBurningStoveField;
            }
            set {
                if ((this.WoodBurningStoveField.Equals(value) != true)) {
                    this.WoodBurningStoveField = value;
                    this.RaisePropertyChanged("WoodBurningStove");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MirabexFloodDrpId {
            get {
                return this.MirabexFloodDrpIdField;
            }
            set {
                if ((object.ReferenceEquals(this.MirabexFloodDrpIdField, value) != true)) {
                    this.MirabexFloodDrpIdField = value;
                    this.RaisePropertyChanged("MirabexFloodDrpId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MirabexFloodHiscoxPolicyCode {
            get {
                return this.MirabexFloodHiscoxPolicyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MirabexFloodHiscoxPolicyCodeField, value) != true)) {
                    this.MirabexFloodHiscoxPolicyCodeField = value;
                    this.RaisePropertyChanged("MirabexFloodHiscoxPolicyCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MirabexFloodHiscoxPolicyOccur {
            get {
                return this.MirabexFloodHiscoxPolicyOccurField;
            }
            set {
                if ((this.MirabexFloodHiscoxPolicyOccurField.Equals(value) != true)) {
                    this.MirabexFloodHiscoxPolicyOccurField = value;
                    this.RaisePropertyChanged("MirabexFloodHiscoxPolicyOccur");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MirabexFloodHiscoxPolicyState {
            get {
                return this.MirabexFloodHiscoxPolicyStateField;
            }
            set {
                if ((object.ReferenceEquals(this.MirabexFloodHiscoxPolicyStateField, value) != true)) {
                    this.MirabexFloodHiscoxPolicyStateField = value;
                    this.RaisePropertyChanged("MirabexFloodHiscoxPolicyState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MirabexFloodQuoteNumber {
            get {
                return this.MirabexFloodQuoteNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MirabexFloodQuoteNumberField, value) != true)) {
                    this.MirabexFloodQuoteNumberField = value;
                    this.RaisePropertyChanged("MirabexFloodQuoteNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YearBuilt {
            get {
                return this.YearBuiltField;
            }
            set {
                if ((object.ReferenceEquals(this.YearBuiltField, value) != true)) {
                    this.YearBuiltField = value;
                    this.RaisePropertyChanged("YearBuilt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zip {
            get {
                return this.ZipField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipField, value) != true)) {
                    this.ZipField = value;
                    this.RaisePropertyChanged("Zip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Underwriting underwriting {
            get {
                return this.underwritingField;
            }
            set {
                if ((object.ReferenceEquals(this.underwritingField, value) != true)) {
                    this.underwritingField = value;
                    this.RaisePropertyChanged("underwriting");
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
