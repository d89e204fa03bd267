namespace CyviRix.EllaNia {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Underwriting", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public class Underwriting : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AbandonedVehicleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BankruptcyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BankruptcyYearsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CircuitBreakerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConvictionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CrippleWallsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CrippleWallsBracedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DaysVacantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeadboltsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DogBreedsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DogWithBiteHistoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DomesticEmployeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ElectricAmpsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExistingDamageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExoticAnimalDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExoticAnimalsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FarmAnimalDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FarmAnimalsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FireExtinguisherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FireViolationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForSaleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForeclosureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FoundationNotSecuredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GarageConvertedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InsuranceCanceledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MoreThan5AcresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NearIndustrialField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotVisibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OilStorageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OnCliffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverEarthquakeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverWaterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PropertyConvertedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PropertyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RentalTermField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RentedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RoommatesBoardersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SinkholeActivityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SkateboardRampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TrampolineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Unoccupied8WeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ViciousDogField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WaterHeaterNotSecuredField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AbandonedVehicle {
            get {
                return this.AbandonedVehicleField;
            }
            set {
                if ((this.AbandonedVehicleField.Equals(value) != true)) {
                    this.AbandonedVehicleField = value;
                    this.RaisePropertyChanged("AbandonedVehicle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Bankruptcy {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BankruptcyYears {
            get {
                return this.BankruptcyYearsField;
            }
            set {
                if ((object.ReferenceEquals(this.BankruptcyYearsField, value) != true)) {
                    this.BankruptcyYearsField = value;
                    this.RaisePropertyChanged("BankruptcyYears");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CircuitBreakerType {
            get {
                return this.CircuitBreakerTypeField;
            }
            set {
                if ((this.CircuitBreakerTypeField.Equals(value) != true)) {
                    this.CircuitBreakerTypeField = value;
                    this.RaisePropertyChanged("CircuitBreakerType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Conviction {
            get {
                return this.ConvictionField;
            }
            set {
                if ((this.ConvictionField.Equals(value) != true)) {
                    this.ConvictionField = value;
                    this.RaisePropertyChanged("Conviction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CrippleWalls {
            get {
                return this.CrippleWallsField;
            }
            set {
                if ((this.CrippleWallsField.Equals(value) != true)) {
                    this.CrippleWallsField = value;
                    this.RaisePropertyChanged("CrippleWalls");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CrippleWallsBraced {
            get {
                return this.CrippleWallsBracedField;
            }
            set {
                if ((this.CrippleWallsBracedField.Equals(value) != true)) {
                    this.CrippleWallsBracedField = value;
                    this.RaisePropertyChanged("CrippleWallsBraced");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DaysVacant {
            get {
                return this.DaysVacantField;
            }
            set {
                if ((object.ReferenceEquals(this.DaysVacantField, value) != true)) {
                    this.DaysVacantField = value;
                    this.RaisePropertyChanged("DaysVacant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Deadbolts {
            get {
                return this.DeadboltsField;
            }
            set {
                if ((this.DeadboltsField.Equals(value) != true)) {
                    this.DeadboltsField = value;
                    this.RaisePropertyChanged("Deadbolts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DogBreeds {
            get {
                return this.DogBreedsField;
            }
            set {
                if ((object.ReferenceEquals(this.DogBreedsField, value) != true)) {
                    this.DogBreedsField = value;
                    this.RaisePropertyChanged("DogBreeds");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DogWithBiteHistory {
            get {
                return this.DogWithBiteHistoryField;
            }
            set {
                if ((this.DogWithBiteHistoryField.Equals(value) != true)) {
                    this.DogWithBiteHistoryField = value;
                    this.RaisePropertyChanged("DogWithBiteHistory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DomesticEmployee {
            get {
                return this.DomesticEmployeeField;
            }
            set {
                if ((this.DomesticEmployeeField.Equals(value) != true)) {
                    this.DomesticEmployeeField = value;
                    this.RaisePropertyChanged("DomesticEmployee");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ElectricAmps {
            get {
                return this.ElectricAmpsField;
            }
            set {
                if ((object.ReferenceEquals(this.ElectricAmpsField, value) != true)) {
                    this.ElectricAmpsField = value;
                    this.RaisePropertyChanged("ElectricAmps");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExistingDamage {
            get {
                return this.ExistingDamageField;
            }
            set {
                if ((this.ExistingDamageField.Equals(value) != true)) {
                    this.ExistingDamageField = value;
                    this.RaisePropertyChanged("ExistingDamage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExoticAnimalDesc {
            get {
                return this.ExoticAnimalDescField;
            }
            set {
                if ((object.ReferenceEquals(this.ExoticAnimalDescField, value) != true)) {
                    this.ExoticAnimalDescField = value;
                    this.RaisePropertyChanged("ExoticAnimalDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExoticAnimals {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FarmAnimalDesc {
            get {
                return this.FarmAnimalDescField;
            }
            set {
                if ((object.ReferenceEquals(this.FarmAnimalDescField, value) != true)) {
                    this.FarmAnimalDescField = value;
                    this.RaisePropertyChanged("FarmAnimalDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FarmAnimals {
            get {
                return this.FarmAnimalsField;
            }
            set {
                if ((this.FarmAnimalsField.Equals(value) != true)) {
                    this.FarmAnimalsField = value;
                    this.RaisePropertyChanged("FarmAnimals");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FireExtinguisher {
            get {
                return this.FireExtinguisherField;
            }
            set {
                if ((this.FireExtinguisherField.Equals(value) != true)) {
                    this.FireExtinguisherField = value;
                    this.RaisePropertyChanged("FireExtinguisher");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FireViolations {
            get {
                return this.FireViolationsField;
            }
            set {
                if ((this.FireViolationsField.Equals(value) != true)) {
                    this.FireViolationsField = value;
                    this.RaisePropertyChanged("FireViolations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForSale {
            get {
                return this.ForSaleField;
            }
            set {
                if ((this.ForSaleField.Equals(value) != true)) {
                    this.ForSaleField = value;
                    this.RaisePropertyChanged("ForSale");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Foreclosure {
            get {
                return this.ForeclosureField;
            }
            set {
                if ((this.ForeclosureField.Equals(value) != true)) {
                    this.ForeclosureField = value;
                    this.RaisePropertyChanged("Foreclosure");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FoundationNotSecured {
            get {
                return this.FoundationNotSecuredField;
            }
            set {
                if ((this.FoundationNotSecuredField.Equals(value) != true)) {
                    this.FoundationNotSecuredField = value;
                    this.RaisePropertyChanged("FoundationNotSecured");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GarageConverted {
            get {
                return this.GarageConvertedField;
            }
            set {
                if ((this.GarageConvertedField.Equals(value) != true)) {
                    this.GarageConvertedField = value;
                    this.RaisePropertyChanged("GarageConverted");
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
        public bool InsuranceCanceled {
            get {
                return this.InsuranceCanceledField;
            }
            set {
                if ((this.InsuranceCanceledField.Equals(value) != true)) {
                    this.InsuranceCanceledField = value;
                    this.RaisePropertyChanged("InsuranceCanceled");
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
        public bool MoreThan5Acres {
            get {
                return this.MoreThan5AcresField;
            }
            set {
                if ((this.MoreThan5AcresField.Equals(value) != true)) {
                    this.MoreThan5AcresField = value;
                    this.RaisePropertyChanged("MoreThan5Acres");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NearIndustrial {
            get {
                return this.NearIndustrialField;
            }
            set {
                if ((this.NearIndustrialField.Equals(value) != true)) {
                    this.NearIndustrialField = value;
                    this.RaisePropertyChanged("NearIndustrial");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotVisible {
            get {
                return this.NotVisibleField;
            }
            set {
                if ((this.NotVisibleField.Equals(value) != true)) {
                    this.NotVisibleField = value;
                    this.RaisePropertyChanged("NotVisible");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OilStorage {
            get {
                return this.OilStorageField;
            }
            set {
                if ((this.OilStorageField.Equals(value) != true)) {
                    this.OilStorageField = value;
                    this.RaisePropertyChanged("OilStorage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnCliff {
            get {
                return this.OnCliffField;
            }
            set {
                if ((this.OnCliffField.Equals(value) != true)) {
                    this.OnCliffField = value;
                    this.RaisePropertyChanged("OnCliff");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverEarthquake {
            get {
                return this.OverEarthquakeField;
            }
            set {
                if ((this.OverEarthquakeField.Equals(value) != true)) {
                    this.OverEarthquakeField = value;
                    this.RaisePropertyChanged("OverEarthquake");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverWater {
            get {
                return this.OverWaterField;
            }
            set {
                if ((this.OverWaterField.Equals(value) != true)) {
                    this.OverWaterField = value;
                    this.RaisePropertyChanged("OverWater");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PropertyConverted {
            get {
                return this.PropertyConvertedField;
            }
            set {
                if ((this.PropertyConvertedField.Equals(value) != true)) {
                    this.PropertyConvertedField = value;
                    this.RaisePropertyChanged("PropertyConverted");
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
        public string RentalTerm {
            get {
                return this.RentalTermField;
            }
            set {
                if ((object.ReferenceEquals(this.RentalTermField, value) != true)) {
                    this.RentalTermField = value;
                    this.RaisePropertyChanged("RentalTerm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Rented {
            get {
                return this.RentedField;
            }
            set {
                if ((this.RentedField.Equals(value) != true)) {
                    this.RentedField = value;
                    this.RaisePropertyChanged("Rented");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RoommatesBoarders {
            get {
                return this.RoommatesBoardersField;
            }
            set {
                if ((this.RoommatesBoardersField.Equals(value) != true)) {
                    this.RoommatesBoardersField = value;
                    this.RaisePropertyChanged("RoommatesBoarders");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SinkholeActivity {
            get {
                return this.SinkholeActivityField;
            }
            set {
                if ((this.SinkholeActivityField.Equals(value) != true)) {
                    this.SinkholeActivityField = value;
                    this.RaisePropertyChanged("SinkholeActivity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SkateboardRamp {
            get {
                return this.SkateboardRampField;
            }
            set {
                if ((this.SkateboardRampField.Equals(value) != true)) {
                    this.SkateboardRampField = value;
                    this.RaisePropertyChanged("SkateboardRamp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Trampoline {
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
        public bool Unoccupied8Weeks {
            get {
                return this.Unoccupied8WeeksField;
            }
            set {
                if ((this.Unoccupied8WeeksField.Equals(value) != true)) {
                    this.Unoccupied8WeeksField = value;
                    this.RaisePropertyChanged("Unoccupied8Weeks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ViciousDog {
            get {
                return this.ViciousDogField;
            }
            set {
                if ((this.ViciousDogField.Equals(value) != true)) {
                    this.ViciousDogField = value;
                    this.RaisePropertyChanged("ViciousDog");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WaterHeaterNotSecured {
            get {
                return this.WaterHeaterNotSecuredField;
            }
            set {
                if ((this.WaterHeaterNotSecuredField.Equals(value) != true)) {
                    this.WaterHeaterNotSecuredField = value;
                    this.RaisePropertyChanged("WaterHeaterNotSecured");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Garages", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public class Garages : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CapacityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PropertyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SquareFeetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TypeField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Capacity {
            get {
                return this.CapacityField;
            }
            set {
                if ((object.ReferenceEquals(this.CapacityField, value) != true)) {
                    this.CapacityField = value;
                    this.RaisePropertyChanged("Capacity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Deleted {
            get {
                return this.DeletedField;
            }
            set {
                if ((this.DeletedField.Equals(value) != true)) {
                    this.DeletedField = value;
                    this.RaisePropertyChanged("Deleted");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="QuoteCallback", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public class QuoteCallback : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallbackReferenceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Carrier_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FormType FormTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HandsFREEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdentifierType_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuoteBOTField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VirtualBOTField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string CallbackReferenceId {
            get {
                return this.CallbackReferenceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CallbackReferenceIdField, value) != true)) {
                    this.CallbackReferenceIdField = value;
                    this.RaisePropertyChanged("CallbackReferenceId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Carrier_Id {
            get {
                return this.Carrier_IdField;
            }
            set {
                if ((this.Carrier_IdField.Equals(value) != true)) {
                    this.Carrier_IdField = value;
                    this.RaisePropertyChanged("Carrier_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FormType FormType {
            get {
                return this.FormTypeField;
            }
            set {
                if ((this.FormTypeField.Equals(value) != true)) {
                    this.FormTypeField = value;
                    this.RaisePropertyChanged("FormType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HandsFREE {
            get {
                return this.HandsFREEField;
            }
            set {
                if ((this.HandsFREEField.Equals(value) != true)) {
                    this.HandsFREEField = value;
                    this.RaisePropertyChanged("HandsFREE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentifierField, value) != true)) {
                    this.IdentifierField = value;
                    this.RaisePropertyChanged("Identifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid IdentifierType_Id {
            get {
                return this.IdentifierType_IdField;
            }
            set {
                if ((this.IdentifierType_IdField.Equals(value) != true)) {
                    this.IdentifierType_IdField = value;
                    this.RaisePropertyChanged("IdentifierType_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuoteBOT {
            get {
                return this.QuoteBOTField;
            }
            set {
                if ((this.QuoteBOTField.Equals(value) != true)) {
                    this.QuoteBOTField = value;
                    this.RaisePropertyChanged("QuoteBOT");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VirtualBOT {
            get {
                return this.VirtualBOTField;
            }
            set {
                if ((this.VirtualBOTField.Equals(value) != true)) {
                    this.VirtualBOTField = value;
                    this.RaisePropertyChanged("VirtualBOT");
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
