namespace CyviRix.EllaNia {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Client", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class Client : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyIQAutoPolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyIQClientIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyIQLeadIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyIQPropertyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssumedCreditScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantDateOfBirthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantEducationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantEmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantGenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantIndustryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantMaritalStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoApplicantMilitaryDiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantNameFirstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantNameLastField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantNameMiddleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantNamePrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantNameSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantOccupationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoApplicantRelationshipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditPermissionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateEnteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateModifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateOfBirthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EPolicyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EducationLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntityNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IndustryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntegrationKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntegrationSystemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InternationalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeadSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeadStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Lob_AutoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Lob_FloodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Lob_HomeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MaritalStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MilitaryDiscountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameFirstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameLastField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameMiddleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NamePrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OverviewNotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneCellField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumberAltField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProvinceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Zoho_IdField;
        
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
        public string AgencyIQAutoPolicyId {
            get {
                return this.AgencyIQAutoPolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyIQAutoPolicyIdField, value) != true)) {
                    this.AgencyIQAutoPolicyIdField = value;
                    this.RaisePropertyChanged("AgencyIQAutoPolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyIQClientId {
            get {
                return this.AgencyIQClientIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyIQClientIdField, value) != true)) {
                    this.AgencyIQClientIdField = value;
                    this.RaisePropertyChanged("AgencyIQClientId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyIQLeadId {
            get {
                return this.AgencyIQLeadIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyIQLeadIdField, value) != true)) {
                    this.AgencyIQLeadIdField = value;
                    this.RaisePropertyChanged("AgencyIQLeadId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyIQPropertyId {
            get {
                return this.AgencyIQPropertyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyIQPropertyIdField, value) != true)) {
                    this.AgencyIQPropertyIdField = value;
                    this.RaisePropertyChanged("AgencyIQPropertyId");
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
        public string Assigned {
            get {
                return this.AssignedField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignedField, value) != true)) {
                    this.AssignedField = value;
                    this.RaisePropertyChanged("Assigned");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AssumedCreditScore {
            get {
                return this.AssumedCreditScoreField;
            }
            set {
                if ((object.ReferenceEquals(this.AssumedCreditScoreField, value) != true)) {
                    this.AssumedCreditScoreField = value;
                    this.RaisePropertyChanged("AssumedCreditScore");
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
        public string CoApplicantDateOfBirth {
            get {
                return this.CoApplicantDateOfBirthField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantDateOfBirthField, value) != true)) {
                    this.CoApplicantDateOfBirthField = value;
                    this.RaisePropertyChanged("CoApplicantDateOfBirth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantEducation {
            get {
                return this.CoApplicantEducationField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantEducationField, value) != true)) {
                    this.CoApplicantEducationField = value;
                    this.RaisePropertyChanged("CoApplicantEducation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantEmail {
            get {
                return this.CoApplicantEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantEmailField, value) != true)) {
                    this.CoApplicantEmailField = value;
                    this.RaisePropertyChanged("CoApplicantEmail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantGender {
            get {
                return this.CoApplicantGenderField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantGenderField, value) != true)) {
                    this.CoApplicantGenderField = value;
                    this.RaisePropertyChanged("CoApplicantGender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantIndustry {
            get {
                return this.CoApplicantIndustryField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantIndustryField, value) != true)) {
                    this.CoApplicantIndustryField = value;
                    this.RaisePropertyChanged("CoApplicantIndustry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantMaritalStatus {
            get {
                return this.CoApplicantMaritalStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantMaritalStatusField, value) != true)) {
                    this.CoApplicantMaritalStatusField = value;
                    this.RaisePropertyChanged("CoApplicantMaritalStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoApplicantMilitaryDiscount {
            get {
                return this.CoApplicantMilitaryDiscountField;
            }
            set {
                if ((this.CoApplicantMilitaryDiscountField.Equals(value) != true)) {
                    this.CoApplicantMilitaryDiscountField = value;
                    this.RaisePropertyChanged("CoApplicantMilitaryDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantNameFirst {
            get {
                return this.CoApplicantNameFirstField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantNameFirstField, value) != true)) {
                    this.CoApplicantNameFirstField = value;
                    this.RaisePropertyChanged("CoApplicantNameFirst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantNameLast {
            get {
                return this.CoApplicantNameLastField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantNameLastField, value) != true)) {
                    this.CoApplicantNameLastField = value;
                    this.RaisePropertyChanged("CoApplicantNameLast");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantNameMiddle {
            get {
                return this.CoApplicantNameMiddleField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantNameMiddleField, value) != true)) {
                    this.CoApplicantNameMiddleField = value;
                    this.RaisePropertyChanged("CoApplicantNameMiddle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantNamePrefix {
            get {
                return this.CoApplicantNamePrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantNamePrefixField, value) != true)) {
                    this.CoApplicantNamePrefixField = value;
                    this.RaisePropertyChanged("CoApplicantNamePrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantNameSuffix {
            get {
                return this.CoApplicantNameSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantNameSuffixField, value) != true)) {
                    this.CoApplicantNameSuffixField = value;
                    this.RaisePropertyChanged("CoApplicantNameSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantOccupation {
            get {
                return this.CoApplicantOccupationField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantOccupationField, value) != true)) {
                    this.CoApplicantOccupationField = value;
                    this.RaisePropertyChanged("CoApplicantOccupation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantPhone {
            get {
                return this.CoApplicantPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantPhoneField, value) != true)) {
                    this.CoApplicantPhoneField = value;
                    this.RaisePropertyChanged("CoApplicantPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CoApplicantRelationship {
            get {
                return this.CoApplicantRelationshipField;
            }
            set {
                if ((object.ReferenceEquals(this.CoApplicantRelationshipField, value) != true)) {
                    this.CoApplicantRelationshipField = value;
                    this.RaisePropertyChanged("CoApplicantRelationship");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryField, value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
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
        public string CreditPermission {
            get {
                return this.CreditPermissionField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditPermissionField, value) != true)) {
                    this.CreditPermissionField = value;
                    this.RaisePropertyChanged("CreditPermission");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateEntered {
            get {
                return this.DateEnteredField;
            }
            set {
                if ((object.ReferenceEquals(this.DateEnteredField, value) != true)) {
                    this.DateEnteredField = value;
                    this.RaisePropertyChanged("DateEntered");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateModified {
            get {
                return this.DateModifiedField;
            }
            set {
                if ((object.ReferenceEquals(this.DateModifiedField, value) != true)) {
                    this.DateModifiedField = value;
                    this.RaisePropertyChanged("DateModified");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateOfBirth {
            get {
                return this.DateOfBirthField;
            }
            set {
                if ((object.ReferenceEquals(this.DateOfBirthField, value) != true)) {
                    this.DateOfBirthField = value;
                    this.RaisePropertyChanged("DateOfBirth");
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
        public string EducationLevel {
            get {
                return this.EducationLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.EducationLevelField, value) != true)) {
                    this.EducationLevelField = value;
                    this.RaisePropertyChanged("EducationLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailAddressField, value) != true)) {
                    this.EmailAddressField = value;
                    this.RaisePropertyChanged("EmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityName {
            get {
                return this.EntityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityNameField, value) != true)) {
                    this.EntityNameField = value;
                    this.RaisePropertyChanged("EntityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityType {
            get {
                return this.EntityTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityTypeField, value) != true)) {
                    this.EntityTypeField = value;
                    this.RaisePropertyChanged("EntityType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Gender {
            get {
                return this.GenderField;
            }
            set {
                if ((object.ReferenceEquals(this.GenderField, value) != true)) {
                    this.GenderField = value;
                    this.RaisePropertyChanged("Gender");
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
        public string Industry {
            get {
                return this.IndustryField;
            }
            set {
                if ((object.ReferenceEquals(this.IndustryField, value) != true)) {
                    this.IndustryField = value;
                    this.RaisePropertyChanged("Industry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntegrationKey {
            get {
                return this.IntegrationKeyField;
            }
            set {
                if ((object.ReferenceEquals(this.IntegrationKeyField, value) != true)) {
                    this.IntegrationKeyField = value;
                    this.RaisePropertyChanged("IntegrationKey");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IntegrationSystem {
            get {
                return this.IntegrationSystemField;
            }
            set {
                if ((object.ReferenceEquals(this.IntegrationSystemField, value) != true)) {
                    this.IntegrationSystemField = value;
                    this.RaisePropertyChanged("IntegrationSystem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool International {
            get {
                return this.InternationalField;
            }
            set {
                if ((this.InternationalField.Equals(value) != true)) {
                    this.InternationalField = value;
                    this.RaisePropertyChanged("International");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeadSource {
            get {
                return this.LeadSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.LeadSourceField, value) != true)) {
                    this.LeadSourceField = value;
                    this.RaisePropertyChanged("LeadSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeadStatus {
            get {
                return this.LeadStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.LeadStatusField, value) != true)) {
                    this.LeadStatusField = value;
                    this.RaisePropertyChanged("LeadStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Lob_Auto {
            get {
                return this.Lob_AutoField;
            }
            set {
                if ((this.Lob_AutoField.Equals(value) != true)) {
                    this.Lob_AutoField = value;
                    this.RaisePropertyChanged("Lob_Auto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Lob_Flood {
            get {
                return this.Lob_FloodField;
            }
            set {
                if ((this.Lob_FloodField.Equals(value) != true)) {
                    this.Lob_FloodField = value;
                    this.RaisePropertyChanged("Lob_Flood");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Lob_Home {
            get {
                return this.Lob_HomeField;
            }
            set {
                if ((this.Lob_HomeField.Equals(value) != true)) {
                    this.Lob_HomeField = value;
                    this.RaisePropertyChanged("Lob_Home");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaritalStatus {
            get {
                return this.MaritalStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.MaritalStatusField, value) != true)) {
                    this.MaritalStatusField = value;
                    this.RaisePropertyChanged("MaritalStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MilitaryDiscount {
            get {
                return this.MilitaryDiscountField;
            }
            set {
                if ((this.MilitaryDiscountField.Equals(value) != true)) {
                    this.MilitaryDiscountField = value;
                    this.RaisePropertyChanged("MilitaryDiscount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameFirst {
            get {
                return this.NameFirstField;
            }
            set {
                if ((object.ReferenceEquals(this.NameFirstField, value) != true)) {
                    this.NameFirstField = value;
                    this.RaisePropertyChanged("NameFirst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameLast {
            get {
                return this.NameLastField;
            }
            set {
                if ((object.ReferenceEquals(this.NameLastField, value) != true)) {
                    this.NameLastField = value;
                    this.RaisePropertyChanged("NameLast");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameMiddle {
            get {
                return this.NameMiddleField;
            }
            set {
                if ((object.ReferenceEquals(this.NameMiddleField, value) != true)) {
                    this.NameMiddleField = value;
                    this.RaisePropertyChanged("NameMiddle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NamePrefix {
            get {
                return this.NamePrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.NamePrefixField, value) != true)) {
                    this.NamePrefixField = value;
                    this.RaisePropertyChanged("NamePrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameSuffix {
            get {
                return this.NameSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.NameSuffixField, value) != true)) {
                    this.NameSuffixField = value;
                    this.RaisePropertyChanged("NameSuffix");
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
        public string Occupation {
            get {
                return this.OccupationField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupationField, value) != true)) {
                    this.OccupationField = value;
                    this.RaisePropertyChanged("Occupation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OverviewNotes {
            get {
                return this.OverviewNotesField;
            }
            set {
                if ((object.ReferenceEquals(this.OverviewNotesField, value) != true)) {
                    this.OverviewNotesField = value;
                    this.RaisePropertyChanged("OverviewNotes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneCell {
            get {
                return this.PhoneCellField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneCellField, value) != true)) {
                    this.PhoneCellField = value;
                    this.RaisePropertyChanged("PhoneCell");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNumber {
            get {
                return this.PhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneNumberField, value) != true)) {
                    this.PhoneNumberField = value;
                    this.RaisePropertyChanged("PhoneNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNumberAlt {
            get {
                return this.PhoneNumberAltField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneNumberAltField, value) != true)) {
                    this.PhoneNumberAltField = value;
                    this.RaisePropertyChanged("PhoneNumberAlt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Province {
            get {
                return this.ProvinceField;
            }
            set {
                if ((object.ReferenceEquals(this.ProvinceField, value) != true)) {
                    this.ProvinceField = value;
                    this.RaisePropertyChanged("Province");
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
        public string Zoho_Id {
            get {
                return this.Zoho_IdField;
            }
            set {
                if ((object.ReferenceEquals(this.Zoho_IdField, value) != true)) {
                    this.Zoho_IdField = value;
                    this.RaisePropertyChanged("Zoho_Id");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Auto", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class Auto : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ABSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AMSAutoIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AnnualMileageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AntiLockBrakesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AntiTheftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AutoPolicy_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BodyStyleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CollisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComprehensiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CostNewValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DaysPerWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EAPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EngineInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExistingDamageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FuelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GarageLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LengthOfOwnershipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LexisNexisOrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MakeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MilesOneWayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OEMPartsEndorsementField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OdometerReadingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginalOwnerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OwnershipStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PassiveRestraintsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryDriverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RentalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RideShareField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TelematicsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TowingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UMPDDedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UMPDLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UseTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WeeksPerMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int YearField;
        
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
        public string ABS {
            get {
                return this.ABSField;
            }
            set {
                if ((object.ReferenceEquals(this.ABSField, value) != true)) {
                    this.ABSField = value;
                    this.RaisePropertyChanged("ABS");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AMSAutoId {
            get {
                return this.AMSAutoIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AMSAutoIdField, value) != true)) {
                    this.AMSAutoIdField = value;
                    this.RaisePropertyChanged("AMSAutoId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AnnualMileage {
            get {
                return this.AnnualMileageField;
            }
            set {
                if ((object.ReferenceEquals(this.AnnualMileageField, value) != true)) {
                    this.AnnualMileageField = value;
                    this.RaisePropertyChanged("AnnualMileage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AntiLockBrakes {
            get {
                return this.AntiLockBrakesField;
            }
            set {
                if ((object.ReferenceEquals(this.AntiLockBrakesField, value) != true)) {
                    this.AntiLockBrakesField = value;
                    this.RaisePropertyChanged("AntiLockBrakes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AntiTheft {
            get {
                return this.AntiTheftField;
            }
            set {
                if ((object.ReferenceEquals(this.AntiTheftField, value) != true)) {
                    this.AntiTheftField = value;
                    this.RaisePropertyChanged("AntiTheft");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AutoPolicy_Id {
            get {
                return this.AutoPolicy_IdField;
            }
            set {
                if ((this.AutoPolicy_IdField.Equals(value) != true)) {
                    this.AutoPolicy_IdField = value;
                    this.RaisePropertyChanged("AutoPolicy_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BodyStyle {
            get {
                return this.BodyStyleField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyStyleField, value) != true)) {
                    this.BodyStyleField = value;
                    this.RaisePropertyChanged("BodyStyle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Collision {
            get {
                return this.CollisionField;
            }
            set {
                if ((object.ReferenceEquals(this.CollisionField, value) != true)) {
                    this.CollisionField = value;
                    this.RaisePropertyChanged("Collision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comprehensive {
            get {
                return this.ComprehensiveField;
            }
            set {
                if ((object.ReferenceEquals(this.ComprehensiveField, value) != true)) {
                    this.ComprehensiveField = value;
                    this.RaisePropertyChanged("Comprehensive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CostNewValue {
            get {
                return this.CostNewValueField;
            }
            set {
                if ((object.ReferenceEquals(this.CostNewValueField, value) != true)) {
                    this.CostNewValueField = value;
                    this.RaisePropertyChanged("CostNewValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DaysPerWeek {
            get {
                return this.DaysPerWeekField;
            }
            set {
                if ((object.ReferenceEquals(this.DaysPerWeekField, value) != true)) {
                    this.DaysPerWeekField = value;
                    this.RaisePropertyChanged("DaysPerWeek");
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
        public string Drive {
            get {
                return this.DriveField;
            }
            set {
                if ((object.ReferenceEquals(this.DriveField, value) != true)) {
                    this.DriveField = value;
                    this.RaisePropertyChanged("Drive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EAP {
            get {
                return this.EAPField;
            }
            set {
                if ((this.EAPField.Equals(value) != true)) {
                    this.EAPField = value;
                    this.RaisePropertyChanged("EAP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EngineInfo {
            get {
                return this.EngineInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.EngineInfoField, value) != true)) {
                    this.EngineInfoField = value;
                    this.RaisePropertyChanged("EngineInfo");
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
        public string Fuel {
            get {
                return this.FuelField;
            }
            set {
                if ((object.ReferenceEquals(this.FuelField, value) != true)) {
                    this.FuelField = value;
                    this.RaisePropertyChanged("Fuel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GarageLocation {
            get {
                return this.GarageLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.GarageLocationField, value) != true)) {
                    this.GarageLocationField = value;
                    this.RaisePropertyChanged("GarageLocation");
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
        public string LengthOfOwnership {
            get {
                return this.LengthOfOwnershipField;
            }
            set {
                if ((object.ReferenceEquals(this.LengthOfOwnershipField, value) != true)) {
                    this.LengthOfOwnershipField = value;
                    this.RaisePropertyChanged("LengthOfOwnership");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid LexisNexisOrderId {
            get {
                return this.LexisNexisOrderIdField;
            }
            set {
                if ((this.LexisNexisOrderIdField.Equals(value) != true)) {
                    this.LexisNexisOrderIdField = value;
                    this.RaisePropertyChanged("LexisNexisOrderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Make {
            get {
                return this.MakeField;
            }
            set {
                if ((object.ReferenceEquals(this.MakeField, value) != true)) {
                    this.MakeField = value;
                    this.RaisePropertyChanged("Make");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MilesOneWay {
            get {
                return this.MilesOneWayField;
            }
            set {
                if ((object.ReferenceEquals(this.MilesOneWayField, value) != true)) {
                    this.MilesOneWayField = value;
                    this.RaisePropertyChanged("MilesOneWay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model {
            get {
                return this.ModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelField, value) != true)) {
                    this.ModelField = value;
                    this.RaisePropertyChanged("Model");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OEMPartsEndorsement {
            get {
                return this.OEMPartsEndorsementField;
            }
            set {
                if ((this.OEMPartsEndorsementField.Equals(value) != true)) {
                    this.OEMPartsEndorsementField = value;
                    this.RaisePropertyChanged("OEMPartsEndorsement");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OdometerReading {
            get {
                return this.OdometerReadingField;
            }
            set {
                if ((object.ReferenceEquals(this.OdometerReadingField, value) != true)) {
                    this.OdometerReadingField = value;
                    this.RaisePropertyChanged("OdometerReading");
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
        public bool OriginalOwner {
            get {
                return this.OriginalOwnerField;
            }
            set {
                if ((this.OriginalOwnerField.Equals(value) != true)) {
                    this.OriginalOwnerField = value;
                    this.RaisePropertyChanged("OriginalOwner");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnershipStatus {
            get {
                return this.OwnershipStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.OwnershipStatusField, value) != true)) {
                    this.OwnershipStatusField = value;
                    this.RaisePropertyChanged("OwnershipStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PassiveRestraints {
            get {
                return this.PassiveRestraintsField;
            }
            set {
                if ((object.ReferenceEquals(this.PassiveRestraintsField, value) != true)) {
                    this.PassiveRestraintsField = value;
                    this.RaisePropertyChanged("PassiveRestraints");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryDriver {
            get {
                return this.PrimaryDriverField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryDriverField, value) != true)) {
                    this.PrimaryDriverField = value;
                    this.RaisePropertyChanged("PrimaryDriver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Rental {
            get {
                return this.RentalField;
            }
            set {
                if ((object.ReferenceEquals(this.RentalField, value) != true)) {
                    this.RentalField = value;
                    this.RaisePropertyChanged("Rental");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RideShare {
            get {
                return this.RideShareField;
            }
            set {
                if ((this.RideShareField.Equals(value) != true)) {
                    this.RideShareField = value;
                    this.RaisePropertyChanged("RideShare");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Telematics {
            get {
                return this.TelematicsField;
            }
            set {
                if ((this.TelematicsField.Equals(value) != true)) {
                    this.TelematicsField = value;
                    this.RaisePropertyChanged("Telematics");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Towing {
            get {
                return this.TowingField;
            }
            set {
                if ((object.ReferenceEquals(this.TowingField, value) != true)) {
                    this.TowingField = value;
                    this.RaisePropertyChanged("Towing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UMPDDed {
            get {
                return this.UMPDDedField;
            }
            set {
                if ((object.ReferenceEquals(this.UMPDDedField, value) != true)) {
                    this.UMPDDedField = value;
                    this.RaisePropertyChanged("UMPDDed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UMPDLimit {
            get {
                return this.UMPDLimitField;
            }
            set {
                if ((object.ReferenceEquals(this.UMPDLimitField, value) != true)) {
                    this.UMPDLimitField = value;
                    this.RaisePropertyChanged("UMPDLimit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UseType {
            get {
                return this.UseTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.UseTypeField, value) != true)) {
                    this.UseTypeField = value;
                    this.RaisePropertyChanged("UseType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VIN {
            get {
                return this.VINField;
            }
            set {
                if ((object.ReferenceEquals(this.VINField, value) != true)) {
                    this.VINField = value;
                    this.RaisePropertyChanged("VIN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WeeksPerMonth {
            get {
                return this.WeeksPerMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.WeeksPerMonthField, value) != true)) {
                    this.WeeksPerMonthField = value;
                    this.RaisePropertyChanged("WeeksPerMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Year {
            get {
                return this.YearField;
            }
            set {
                if ((this.YearField.Equals(value) != true)) {
                    this.YearField = value;
                    this.RaisePropertyChanged("Year");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Driver", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class Driver : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AMSDriverIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgeFirstLicensedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AutoPolicy_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateOfBirthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefensiveDriverCourseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<DriverViolation> DriverViolationsListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EducationLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GoodStudentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid LexisNexisOrderIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenseStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LicenseStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MaritalStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameFirstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameLastField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameMiddleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NamePrefixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameSuffixField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupationTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OccupationYearsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PointsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RatedDriverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationshipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SR22FR44Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SSNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StudentOver100MilesAwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SuspendRevoked5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TrainingField;
        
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
        public string AMSDriverId {
            get {
                return this.AMSDriverIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AMSDriverIdField, value) != true)) {
                    this.AMSDriverIdField = value;
                    this.RaisePropertyChanged("AMSDriverId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgeFirstLicensed {
            get {
                return this.AgeFirstLicensedField;
            }
            set {
                if ((object.ReferenceEquals(this.AgeFirstLicensedField, value) != true)) {
                    this.AgeFirstLicensedField = value;
                    this.RaisePropertyChanged("AgeFirstLicensed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AutoPolicy_Id {
            get {
                return this.AutoPolicy_IdField;
            }
            set {
                if ((this.AutoPolicy_IdField.Equals(value) != true)) {
                    this.AutoPolicy_IdField = value;
                    this.RaisePropertyChanged("AutoPolicy_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateOfBirth {
            get {
                return this.DateOfBirthField;
            }
            set {
                if ((object.ReferenceEquals(this.DateOfBirthField, value) != true)) {
                    this.DateOfBirthField = value;
                    this.RaisePropertyChanged("DateOfBirth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefensiveDriverCourseDate {
            get {
                return this.DefensiveDriverCourseDateField;
            }
            set {
                if ((object.ReferenceEquals(this.DefensiveDriverCourseDateField, value) != true)) {
                    this.DefensiveDriverCourseDateField = value;
                    this.RaisePropertyChanged("DefensiveDriverCourseDate");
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
        public System.Collections.Generic.List<DriverViolation> DriverViolationsList {
            get {
                return this.DriverViolationsListField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverViolationsListField, value) != true)) {
                    this.DriverViolationsListField = value;
                    this.RaisePropertyChanged("DriverViolationsList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EducationLevel {
            get {
                return this.EducationLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.EducationLevelField, value) != true)) {
                    this.EducationLevelField = value;
                    this.RaisePropertyChanged("EducationLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Gender {
            get {
                return this.GenderField;
            }
            set {
                if ((object.ReferenceEquals(this.GenderField, value) != true)) {
                    this.GenderField = value;
                    this.RaisePropertyChanged("Gender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GoodStudent {
            get {
                return this.GoodStudentField;
            }
            set {
                if ((this.GoodStudentField.Equals(value) != true)) {
                    this.GoodStudentField = value;
                    this.RaisePropertyChanged("GoodStudent");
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
        public System.Guid LexisNexisOrderId {
            get {
                return this.LexisNexisOrderIdField;
            }
            set {
                if ((this.LexisNexisOrderIdField.Equals(value) != true)) {
                    this.LexisNexisOrderIdField = value;
                    this.RaisePropertyChanged("LexisNexisOrderId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseNumber {
            get {
                return this.LicenseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenseNumberField, value) != true)) {
                    this.LicenseNumberField = value;
                    this.RaisePropertyChanged("LicenseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseState {
            get {
                return this.LicenseStateField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenseStateField, value) != true)) {
                    this.LicenseStateField = value;
                    this.RaisePropertyChanged("LicenseState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseStatus {
            get {
                return this.LicenseStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.LicenseStatusField, value) != true)) {
                    this.LicenseStatusField = value;
                    this.RaisePropertyChanged("LicenseStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MaritalStatus {
            get {
                return this.MaritalStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.MaritalStatusField, value) != true)) {
                    this.MaritalStatusField = value;
                    this.RaisePropertyChanged("MaritalStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameFirst {
            get {
                return this.NameFirstField;
            }
            set {
                if ((object.ReferenceEquals(this.NameFirstField, value) != true)) {
                    this.NameFirstField = value;
                    this.RaisePropertyChanged("NameFirst");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameLast {
            get {
                return this.NameLastField;
            }
            set {
                if ((object.ReferenceEquals(this.NameLastField, value) != true)) {
                    this.NameLastField = value;
                    this.RaisePropertyChanged("NameLast");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameMiddle {
            get {
                return this.NameMiddleField;
            }
            set {
                if ((object.ReferenceEquals(this.NameMiddleField, value) != true)) {
                    this.NameMiddleField = value;
                    this.RaisePropertyChanged("NameMiddle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NamePrefix {
            get {
                return this.NamePrefixField;
            }
            set {
                if ((object.ReferenceEquals(this.NamePrefixField, value) != true)) {
                    this.NamePrefixField = value;
                    this.RaisePropertyChanged("NamePrefix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameSuffix {
            get {
                return this.NameSuffixField;
            }
            set {
                if ((object.ReferenceEquals(this.NameSuffixField, value) != true)) {
                    this.NameSuffixField = value;
                    this.RaisePropertyChanged("NameSuffix");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Occupation {
            get {
                return this.OccupationField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupationField, value) != true)) {
                    this.OccupationField = value;
                    this.RaisePropertyChanged("Occupation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OccupationTitle {
            get {
                return this.OccupationTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupationTitleField, value) != true)) {
                    this.OccupationTitleField = value;
                    this.RaisePropertyChanged("OccupationTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OccupationYears {
            get {
                return this.OccupationYearsField;
            }
            set {
                if ((object.ReferenceEquals(this.OccupationYearsField, value) != true)) {
                    this.OccupationYearsField = value;
                    this.RaisePropertyChanged("OccupationYears");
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
        public string Points {
            get {
                return this.PointsField;
            }
            set {
                if ((object.ReferenceEquals(this.PointsField, value) != true)) {
                    this.PointsField = value;
                    this.RaisePropertyChanged("Points");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RatedDriver {
            get {
                return this.RatedDriverField;
            }
            set {
                if ((object.ReferenceEquals(this.RatedDriverField, value) != true)) {
                    this.RatedDriverField = value;
                    this.RaisePropertyChanged("RatedDriver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Relationship {
            get {
                return this.RelationshipField;
            }
            set {
                if ((object.ReferenceEquals(this.RelationshipField, value) != true)) {
                    this.RelationshipField = value;
                    this.RaisePropertyChanged("Relationship");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SR22FR44 {
            get {
                return this.SR22FR44Field;
            }
            set {
                if ((object.ReferenceEquals(this.SR22FR44Field, value) != true)) {
                    this.SR22FR44Field = value;
                    this.RaisePropertyChanged("SR22FR44");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SSN {
            get {
                return this.SSNField;
            }
            set {
                if ((object.ReferenceEquals(this.SSNField, value) != true)) {
                    this.SSNField = value;
                    this.RaisePropertyChanged("SSN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StudentOver100MilesAway {
            get {
                return this.StudentOver100MilesAwayField;
            }
            set {
                if ((this.StudentOver100MilesAwayField.Equals(value) != true)) {
                    this.StudentOver100MilesAwayField = value;
                    this.RaisePropertyChanged("StudentOver100MilesAway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SuspendRevoked5 {
            get {
                return this.SuspendRevoked5Field;
            }
            set {
                if ((object.ReferenceEquals(this.SuspendRevoked5Field, value) != true)) {
                    this.SuspendRevoked5Field = value;
                    this.RaisePropertyChanged("SuspendRevoked5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Training {
            get {
                return this.TrainingField;
            }
            set {
                if ((this.TrainingField.Equals(value) != true)) {
                    this.TrainingField = value;
                    this.RaisePropertyChanged("Training");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DriverViolation", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class DriverViolation : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaimAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaimAmountBIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaimAmountPDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Driver_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ViolationDateField;
        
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
        public string ClaimAmount {
            get {
                return this.ClaimAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaimAmountField, value) != true)) {
                    this.ClaimAmountField = value;
                    this.RaisePropertyChanged("ClaimAmount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClaimAmountBI {
            get {
                return this.ClaimAmountBIField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaimAmountBIField, value) != true)) {
                    this.ClaimAmountBIField = value;
                    this.RaisePropertyChanged("ClaimAmountBI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClaimAmountPD {
            get {
                return this.ClaimAmountPDField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaimAmountPDField, value) != true)) {
                    this.ClaimAmountPDField = value;
                    this.RaisePropertyChanged("ClaimAmountPD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompDetail {
            get {
                return this.CompDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.CompDetailField, value) != true)) {
                    this.CompDetailField = value;
                    this.RaisePropertyChanged("CompDetail");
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
        public int Driver_Id {
            get {
                return this.Driver_IdField;
            }
            set {
                if ((this.Driver_IdField.Equals(value) != true)) {
                    this.Driver_IdField = value;
                    this.RaisePropertyChanged("Driver_Id");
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
        public string Violation {
            get {
                return this.ViolationField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationField, value) != true)) {
                    this.ViolationField = value;
                    this.RaisePropertyChanged("Violation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ViolationDate {
            get {
                return this.ViolationDateField;
            }
            set {
                if ((object.ReferenceEquals(this.ViolationDateField, value) != true)) {
                    this.ViolationDateField = value;
                    this.RaisePropertyChanged("ViolationDate");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="MobileHome", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class MobileHome : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ANSIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LengthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MakeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManufacturerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParkSubdivisionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PropertyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SerialNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TieDownCompliantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WidthField;
        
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
        public bool ANSI {
            get {
                return this.ANSIField;
            }
            set {
                if ((this.ANSIField.Equals(value) != true)) {
                    this.ANSIField = value;
                    this.RaisePropertyChanged("ANSI");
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
        public string Length {
            get {
                return this.LengthField;
            }
            set {
                if ((object.ReferenceEquals(this.LengthField, value) != true)) {
                    this.LengthField = value;
                    this.RaisePropertyChanged("Length");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Make {
            get {
                return this.MakeField;
            }
            set {
                if ((object.ReferenceEquals(this.MakeField, value) != true)) {
                    this.MakeField = value;
                    this.RaisePropertyChanged("Make");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Manufacturer {
            get {
                return this.ManufacturerField;
            }
            set {
                if ((object.ReferenceEquals(this.ManufacturerField, value) != true)) {
                    this.ManufacturerField = value;
                    this.RaisePropertyChanged("Manufacturer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Model {
            get {
                return this.ModelField;
            }
            set {
                if ((object.ReferenceEquals(this.ModelField, value) != true)) {
                    this.ModelField = value;
                    this.RaisePropertyChanged("Model");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParkSubdivision {
            get {
                return this.ParkSubdivisionField;
            }
            set {
                if ((object.ReferenceEquals(this.ParkSubdivisionField, value) != true)) {
                    this.ParkSubdivisionField = value;
                    this.RaisePropertyChanged("ParkSubdivision");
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
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.SerialNumberField, value) != true)) {
                    this.SerialNumberField = value;
                    this.RaisePropertyChanged("SerialNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TieDownCompliant {
            get {
                return this.TieDownCompliantField;
            }
            set {
                if ((this.TieDownCompliantField.Equals(value) != true)) {
                    this.TieDownCompliantField = value;
                    this.RaisePropertyChanged("TieDownCompliant");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Width {
            get {
                return this.WidthField;
            }
            set {
                if ((object.ReferenceEquals(this.WidthField, value) != true)) {
                    this.WidthField = value;
                    this.RaisePropertyChanged("Width");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PreviousAddress", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class PreviousAddress : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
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
        public string LastMonth {
            get {
                return this.LastMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.LastMonthField, value) != true)) {
                    this.LastMonthField = value;
                    this.RaisePropertyChanged("LastMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastYear {
            get {
                return this.LastYearField;
            }
            set {
                if ((object.ReferenceEquals(this.LastYearField, value) != true)) {
                    this.LastYearField = value;
                    this.RaisePropertyChanged("LastYear");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyQuote", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class PropertyQuote : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalLawOrdinanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AllOtherPerilsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageFField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DatabaseNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EffectiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HaveWindMitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HurricaneDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NamedStormDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OptionalPersonalPropertyReplacementCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Property_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuoteDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime QuoteDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int User_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WindHailDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string urlOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string urlQuoteField;
        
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
        public string AllOtherPerils {
            get {
                return this.AllOtherPerilsField;
            }
            set {
                if ((object.ReferenceEquals(this.AllOtherPerilsField, value) != true)) {
                    this.AllOtherPerilsField = value;
                    this.RaisePropertyChanged("AllOtherPerils");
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
        public string DatabaseName {
            get {
                return this.DatabaseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DatabaseNameField, value) != true)) {
                    this.DatabaseNameField = value;
                    this.RaisePropertyChanged("DatabaseName");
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
        public bool HaveWindMit {
            get {
                return this.HaveWindMitField;
            }
            set {
                if ((this.HaveWindMitField.Equals(value) != true)) {
                    this.HaveWindMitField = value;
                    this.RaisePropertyChanged("HaveWindMit");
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
        public string PolicyId {
            get {
                return this.PolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyIdField, value) != true)) {
                    this.PolicyIdField = value;
                    this.RaisePropertyChanged("PolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Premium {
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
        public int Property_Id {
            get {
                return this.Property_IdField;
            }
            set {
                if ((this.Property_IdField.Equals(value) != true)) {
                    this.Property_IdField = value;
                    this.RaisePropertyChanged("Property_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuoteDate {
            get {
                return this.QuoteDateField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteDateField, value) != true)) {
                    this.QuoteDateField = value;
                    this.RaisePropertyChanged("QuoteDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime QuoteDateTime {
            get {
                return this.QuoteDateTimeField;
            }
            set {
                if ((this.QuoteDateTimeField.Equals(value) != true)) {
                    this.QuoteDateTimeField = value;
                    this.RaisePropertyChanged("QuoteDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteName {
            get {
                return this.SiteNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteNameField, value) != true)) {
                    this.SiteNameField = value;
                    this.RaisePropertyChanged("SiteName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int User_Id {
            get {
                return this.User_IdField;
            }
            set {
                if ((this.User_IdField.Equals(value) != true)) {
                    this.User_IdField = value;
                    this.RaisePropertyChanged("User_Id");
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
        public string urlOther {
            get {
                return this.urlOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.urlOtherField, value) != true)) {
                    this.urlOtherField = value;
                    this.RaisePropertyChanged("urlOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string urlQuote {
            get {
                return this.urlQuoteField;
            }
            set {
                if ((object.ReferenceEquals(this.urlQuoteField, value) != true)) {
                    this.urlQuoteField = value;
                    this.RaisePropertyChanged("urlQuote");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AutoQuote", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class AutoQuote : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AutoPolicy_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuoteDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime QuoteDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TermField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int User_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string urlOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string urlQuoteField;
        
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
        public int AutoPolicy_Id {
            get {
                return this.AutoPolicy_IdField;
            }
            set {
                if ((this.AutoPolicy_IdField.Equals(value) != true)) {
                    this.AutoPolicy_IdField = value;
                    this.RaisePropertyChanged("AutoPolicy_Id");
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
        public string PolicyId {
            get {
                return this.PolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyIdField, value) != true)) {
                    this.PolicyIdField = value;
                    this.RaisePropertyChanged("PolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Premium {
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
        public string QuoteDate {
            get {
                return this.QuoteDateField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteDateField, value) != true)) {
                    this.QuoteDateField = value;
                    this.RaisePropertyChanged("QuoteDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime QuoteDateTime {
            get {
                return this.QuoteDateTimeField;
            }
            set {
                if ((this.QuoteDateTimeField.Equals(value) != true)) {
                    this.QuoteDateTimeField = value;
                    this.RaisePropertyChanged("QuoteDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteName {
            get {
                return this.SiteNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteNameField, value) != true)) {
                    this.SiteNameField = value;
                    this.RaisePropertyChanged("SiteName");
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
        public string Term {
            get {
                return this.TermField;
            }
            set {
                if ((object.ReferenceEquals(this.TermField, value) != true)) {
                    this.TermField = value;
                    this.RaisePropertyChanged("Term");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int User_Id {
            get {
                return this.User_IdField;
            }
            set {
                if ((this.User_IdField.Equals(value) != true)) {
                    this.User_IdField = value;
                    this.RaisePropertyChanged("User_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string urlOther {
            get {
                return this.urlOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.urlOtherField, value) != true)) {
                    this.urlOtherField = value;
                    this.RaisePropertyChanged("urlOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string urlQuote {
            get {
                return this.urlQuoteField;
            }
            set {
                if ((object.ReferenceEquals(this.urlQuoteField, value) != true)) {
                    this.urlQuoteField = value;
                    this.RaisePropertyChanged("urlQuote");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FloodQuote", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class FloodQuote : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EffectiveDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloodDeductibleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FloodZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MessagesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PolicyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PropertyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuoteDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime QuoteDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int User_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string urlOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string urlQuoteField;
        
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
        public string PolicyId {
            get {
                return this.PolicyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PolicyIdField, value) != true)) {
                    this.PolicyIdField = value;
                    this.RaisePropertyChanged("PolicyId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Premium {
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
        public string QuoteDate {
            get {
                return this.QuoteDateField;
            }
            set {
                if ((object.ReferenceEquals(this.QuoteDateField, value) != true)) {
                    this.QuoteDateField = value;
                    this.RaisePropertyChanged("QuoteDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime QuoteDateTime {
            get {
                return this.QuoteDateTimeField;
            }
            set {
                if ((this.QuoteDateTimeField.Equals(value) != true)) {
                    this.QuoteDateTimeField = value;
                    this.RaisePropertyChanged("QuoteDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteName {
            get {
                return this.SiteNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteNameField, value) != true)) {
                    this.SiteNameField = value;
                    this.RaisePropertyChanged("SiteName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int User_Id {
            get {
                return this.User_IdField;
            }
            set {
                if ((this.User_IdField.Equals(value) != true)) {
                    this.User_IdField = value;
                    this.RaisePropertyChanged("User_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string urlOther {
            get {
                return this.urlOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.urlOtherField, value) != true)) {
                    this.urlOtherField = value;
                    this.RaisePropertyChanged("urlOther");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string urlQuote {
            get {
                return this.urlQuoteField;
            }
            set {
                if ((object.ReferenceEquals(this.urlQuoteField, value) != true)) {
                    this.urlQuoteField = value;
                    this.RaisePropertyChanged("urlQuote");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PropertyRCE", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class PropertyRCE : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Property_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double RCEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RCEDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteNameField;
        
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
        public int Property_Id {
            get {
                return this.Property_IdField;
            }
            set {
                if ((this.Property_IdField.Equals(value) != true)) {
                    this.Property_IdField = value;
                    this.RaisePropertyChanged("Property_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double RCE {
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
        public string RCEDate {
            get {
                return this.RCEDateField;
            }
            set {
                if ((object.ReferenceEquals(this.RCEDateField, value) != true)) {
                    this.RCEDateField = value;
                    this.RaisePropertyChanged("RCEDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteName {
            get {
                return this.SiteNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteNameField, value) != true)) {
                    this.SiteNameField = value;
                    this.RaisePropertyChanged("SiteName");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Claim", Namespace="http://schemas.datacontract.org/2004/07/EllaNia")]
    public partial class Claim : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActOfGodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CatastrophicLossField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClaimDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PriorResidenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PropertyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceField;
        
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
        public bool ActOfGod {
            get {
                return this.ActOfGodField;
            }
            set {
                if ((this.ActOfGodField.Equals(value) != true)) {
                    this.ActOfGodField = value;
                    this.RaisePropertyChanged("ActOfGod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Amount {
            get {
                return this.AmountField;
            }
            set {
                if ((object.ReferenceEquals(this.AmountField, value) != true)) {
                    this.AmountField = value;
                    this.RaisePropertyChanged("Amount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CatastrophicLoss {
            get {
                return this.CatastrophicLossField;
            }
            set {
                if ((this.CatastrophicLossField.Equals(value) != true)) {
                    this.CatastrophicLossField = value;
                    this.RaisePropertyChanged("CatastrophicLoss");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClaimDetail {
            get {
                return this.ClaimDetailField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaimDetailField, value) != true)) {
                    this.ClaimDetailField = value;
                    this.RaisePropertyChanged("ClaimDetail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Date {
            get {
                return this.DateField;
            }
            set {
                if ((object.ReferenceEquals(this.DateField, value) != true)) {
                    this.DateField = value;
                    this.RaisePropertyChanged("Date");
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
        public bool Paid {
            get {
                return this.PaidField;
            }
            set {
                if ((this.PaidField.Equals(value) != true)) {
                    this.PaidField = value;
                    this.RaisePropertyChanged("Paid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PriorResidence {
            get {
                return this.PriorResidenceField;
            }
            set {
                if ((this.PriorResidenceField.Equals(value) != true)) {
                    this.PriorResidenceField = value;
                    this.RaisePropertyChanged("PriorResidence");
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
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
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
