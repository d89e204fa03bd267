namespace CyviRix.EllaNia {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WebLead", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class WebLead : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssignedToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CoverageAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LeadSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameFirstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameLastField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearBuiltField;
        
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
        public string AssignedTo {
            get {
                return this.AssignedToField;
            }
            set {
                if ((object.ReferenceEquals(this.AssignedToField, value) != true)) {
                    this.AssignedToField = value;
                    this.RaisePropertyChanged("AssignedTo");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AgencyUser", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class AgencyUser : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanBulkEditLeadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanDeleteLeadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanExportLeadsToExcelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanManageAgencyDefaultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanManageAgencyLogoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanManageBelmeRoUsersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanManageCarrierLoginsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanManageGlobalCarrierListsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanManageLocalQuoteBotsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanManageQuickLinksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanManageWebFormsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanSeeAllLeadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanSubmitQuotesAsOtherUsersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanViewReportsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAttomDataApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLexisNexisApprovedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MFA_PhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MFA_PreferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneField;
        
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
        public bool CanBulkEditLeads {
            get {
                return this.CanBulkEditLeadsField;
            }
            set {
                if ((this.CanBulkEditLeadsField.Equals(value) != true)) {
                    this.CanBulkEditLeadsField = value;
                    this.RaisePropertyChanged("CanBulkEditLeads");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanDeleteLeads {
            get {
                return this.CanDeleteLeadsField;
            }
            set {
                if ((this.CanDeleteLeadsField.Equals(value) != true)) {
                    this.CanDeleteLeadsField = value;
                    this.RaisePropertyChanged("CanDeleteLeads");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanExportLeadsToExcel {
            get {
                return this.CanExportLeadsToExcelField;
            }
            set {
                if ((this.CanExportLeadsToExcelField.Equals(value) != true)) {
                    this.CanExportLeadsToExcelField = value;
                    this.RaisePropertyChanged("CanExportLeadsToExcel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanManageAgencyDefaults {
            get {
                return this.CanManageAgencyDefaultsField;
            }
            set {
                if ((this.CanManageAgencyDefaultsField.Equals(value) != true)) {
                    this.CanManageAgencyDefaultsField = value;
                    this.RaisePropertyChanged("CanManageAgencyDefaults");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanManageAgencyLogo {
            get {
                return this.CanManageAgencyLogoField;
            }
            set {
                if ((this.CanManageAgencyLogoField.Equals(value) != true)) {
                    this.CanManageAgencyLogoField = value;
                    this.RaisePropertyChanged("CanManageAgencyLogo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanManageBelmeRoUsers {
            get {
                return this.CanManageBelmeRoUsersField;
            }
            set {
                if ((this.CanManageBelmeRoUsersField.Equals(value) != true)) {
                    this.CanManageBelmeRoUsersField = value;
                    this.RaisePropertyChanged("CanManageBelmeRoUsers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanManageCarrierLogins {
            get {
                return this.CanManageCarrierLoginsField;
            }
            set {
                if ((this.CanManageCarrierLoginsField.Equals(value) != true)) {
                    this.CanManageCarrierLoginsField = value;
                    this.RaisePropertyChanged("CanManageCarrierLogins");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanManageGlobalCarrierLists {
            get {
                return this.CanManageGlobalCarrierListsField;
            }
            set {
                if ((this.CanManageGlobalCarrierListsField.Equals(value) != true)) {
                    this.CanManageGlobalCarrierListsField = value;
                    this.RaisePropertyChanged("CanManageGlobalCarrierLists");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanManageLocalQuoteBots {
            get {
                return this.CanManageLocalQuoteBotsField;
            }
            set {
                if ((this.CanManageLocalQuoteBotsField.Equals(value) != true)) {
                    this.CanManageLocalQuoteBotsField = value;
                    this.RaisePropertyChanged("CanManageLocalQuoteBots");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanManageQuickLinks {
            get {
                return this.CanManageQuickLinksField;
            }
            set {
                if ((this.CanManageQuickLinksField.Equals(value) != true)) {
                    this.CanManageQuickLinksField = value;
                    this.RaisePropertyChanged("CanManageQuickLinks");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanManageWebForms {
            get {
                return this.CanManageWebFormsField;
            }
            set {
                if ((this.CanManageWebFormsField.Equals(value) != true)) {
                    this.CanManageWebFormsField = value;
                    this.RaisePropertyChanged("CanManageWebForms");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanSeeAllLeads {
            get {
                return this.CanSeeAllLeadsField;
            }
            set {
                if ((this.CanSeeAllLeadsField.Equals(value) != true)) {
                    this.CanSeeAllLeadsField = value;
                    this.RaisePropertyChanged("CanSeeAllLeads");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanSubmitQuotesAsOtherUsers {
            get {
                return this.CanSubmitQuotesAsOtherUsersField;
            }
            set {
                if ((this.CanSubmitQuotesAsOtherUsersField.Equals(value) != true)) {
                    this.CanSubmitQuotesAsOtherUsersField = value;
                    this.RaisePropertyChanged("CanSubmitQuotesAsOtherUsers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanViewReports {
            get {
                return this.CanViewReportsField;
            }
            set {
                if ((this.CanViewReportsField.Equals(value) != true)) {
                    this.CanViewReportsField = value;
                    this.RaisePropertyChanged("CanViewReports");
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
        public bool IsAttomDataApproved {
            get {
                return this.IsAttomDataApprovedField;
            }
            set {
                if ((this.IsAttomDataApprovedField.Equals(value) != true)) {
                    this.IsAttomDataApprovedField = value;
                    this.RaisePropertyChanged("IsAttomDataApproved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLexisNexisApproved {
            get {
                return this.IsLexisNexisApprovedField;
            }
            set {
                if ((this.IsLexisNexisApprovedField.Equals(value) != true)) {
                    this.IsLexisNexisApprovedField = value;
                    this.RaisePropertyChanged("IsLexisNexisApproved");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MFA_Phone {
            get {
                return this.MFA_PhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.MFA_PhoneField, value) != true)) {
                    this.MFA_PhoneField = value;
                    this.RaisePropertyChanged("MFA_Phone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MFA_Preference {
            get {
                return this.MFA_PreferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.MFA_PreferenceField, value) != true)) {
                    this.MFA_PreferenceField = value;
                    this.RaisePropertyChanged("MFA_Preference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneField, value) != true)) {
                    this.PhoneField = value;
                    this.RaisePropertyChanged("Phone");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="D2D_HIT_SEGMENT", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class D2D_HIT_SEGMENT : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="WHOLE_RESPONSE", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class WHOLE_RESPONSE : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CarrierLoginInfo", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class CarrierLoginInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdminPasswordRequiredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateModifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnteredByUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ModifiedByUserField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProducerCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShortFormTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SiteLogin_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteNameCustomField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseSouthWesternForAmericanModernField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserAccessListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UsernameField;
        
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
        public bool AdminPasswordRequired {
            get {
                return this.AdminPasswordRequiredField;
            }
            set {
                if ((this.AdminPasswordRequiredField.Equals(value) != true)) {
                    this.AdminPasswordRequiredField = value;
                    this.RaisePropertyChanged("AdminPasswordRequired");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgencyId {
            get {
                return this.AgencyIdField;
            }
            set {
                if ((object.ReferenceEquals(this.AgencyIdField, value) != true)) {
                    this.AgencyIdField = value;
                    this.RaisePropertyChanged("AgencyId");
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
        public string EnteredByUser {
            get {
                return this.EnteredByUserField;
            }
            set {
                if ((object.ReferenceEquals(this.EnteredByUserField, value) != true)) {
                    this.EnteredByUserField = value;
                    this.RaisePropertyChanged("EnteredByUser");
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
        public string ModifiedByUser {
            get {
                return this.ModifiedByUserField;
            }
            set {
                if ((object.ReferenceEquals(this.ModifiedByUserField, value) != true)) {
                    this.ModifiedByUserField = value;
                    this.RaisePropertyChanged("ModifiedByUser");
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
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordField, value) != true)) {
                    this.PasswordField = value;
                    this.RaisePropertyChanged("Password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProducerCode {
            get {
                return this.ProducerCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ProducerCodeField, value) != true)) {
                    this.ProducerCodeField = value;
                    this.RaisePropertyChanged("ProducerCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortFormType {
            get {
                return this.ShortFormTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ShortFormTypeField, value) != true)) {
                    this.ShortFormTypeField = value;
                    this.RaisePropertyChanged("ShortFormType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SiteLogin_Id {
            get {
                return this.SiteLogin_IdField;
            }
            set {
                if ((this.SiteLogin_IdField.Equals(value) != true)) {
                    this.SiteLogin_IdField = value;
                    this.RaisePropertyChanged("SiteLogin_Id");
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
        public string SiteNameCustom {
            get {
                return this.SiteNameCustomField;
            }
            set {
                if ((object.ReferenceEquals(this.SiteNameCustomField, value) != true)) {
                    this.SiteNameCustomField = value;
                    this.RaisePropertyChanged("SiteNameCustom");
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
        public bool UseSouthWesternForAmericanModern {
            get {
                return this.UseSouthWesternForAmericanModernField;
            }
            set {
                if ((this.UseSouthWesternForAmericanModernField.Equals(value) != true)) {
                    this.UseSouthWesternForAmericanModernField = value;
                    this.RaisePropertyChanged("UseSouthWesternForAmericanModern");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserAccessList {
            get {
                return this.UserAccessListField;
            }
            set {
                if ((object.ReferenceEquals(this.UserAccessListField, value) != true)) {
                    this.UserAccessListField = value;
                    this.RaisePropertyChanged("UserAccessList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username {
            get {
                return this.UsernameField;
            }
            set {
                if ((object.ReferenceEquals(this.UsernameField, value) != true)) {
                    this.UsernameField = value;
                    this.RaisePropertyChanged("Username");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="BotSubmission", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class BotSubmission : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FinishedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FormType FormTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LeadIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QRLead QrLeadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuotingPCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Report_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Series_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime SubmittedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubmitterEmailField;
        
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
        public string CarrierName {
            get {
                return this.CarrierNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CarrierNameField, value) != true)) {
                    this.CarrierNameField = value;
                    this.RaisePropertyChanged("CarrierName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Finished {
            get {
                return this.FinishedField;
            }
            set {
                if ((this.FinishedField.Equals(value) != true)) {
                    this.FinishedField = value;
                    this.RaisePropertyChanged("Finished");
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
        public System.Guid Id {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Premium {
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
        public int Priority {
            get {
                return this.PriorityField;
            }
            set {
                if ((this.PriorityField.Equals(value) != true)) {
                    this.PriorityField = value;
                    this.RaisePropertyChanged("Priority");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QRLead QrLead {
            get {
                return this.QrLeadField;
            }
            set {
                if ((object.ReferenceEquals(this.QrLeadField, value) != true)) {
                    this.QrLeadField = value;
                    this.RaisePropertyChanged("QrLead");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuotingPC {
            get {
                return this.QuotingPCField;
            }
            set {
                if ((object.ReferenceEquals(this.QuotingPCField, value) != true)) {
                    this.QuotingPCField = value;
                    this.RaisePropertyChanged("QuotingPC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Report_Id {
            get {
                return this.Report_IdField;
            }
            set {
                if ((this.Report_IdField.Equals(value) != true)) {
                    this.Report_IdField = value;
                    this.RaisePropertyChanged("Report_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Series_Id {
            get {
                return this.Series_IdField;
            }
            set {
                if ((this.Series_IdField.Equals(value) != true)) {
                    this.Series_IdField = value;
                    this.RaisePropertyChanged("Series_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Started {
            get {
                return this.StartedField;
            }
            set {
                if ((this.StartedField.Equals(value) != true)) {
                    this.StartedField = value;
                    this.RaisePropertyChanged("Started");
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
        public System.DateTime Submitted {
            get {
                return this.SubmittedField;
            }
            set {
                if ((this.SubmittedField.Equals(value) != true)) {
                    this.SubmittedField = value;
                    this.RaisePropertyChanged("Submitted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubmitterEmail {
            get {
                return this.SubmitterEmailField;
            }
            set {
                if ((object.ReferenceEquals(this.SubmitterEmailField, value) != true)) {
                    this.SubmitterEmailField = value;
                    this.RaisePropertyChanged("SubmitterEmail");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="BotSubmissionReport", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class BotSubmissionReport : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BotSubmissionResult", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class BotSubmissionResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierNameField;
        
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
        public string CarrierName {
            get {
                return this.CarrierNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CarrierNameField, value) != true)) {
                    this.CarrierNameField = value;
                    this.RaisePropertyChanged("CarrierName");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="BotSubmissionUpdate", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class BotSubmissionUpdate : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime FinishedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuotingPCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatusField;
        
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
        public System.DateTime Finished {
            get {
                return this.FinishedField;
            }
            set {
                if ((this.FinishedField.Equals(value) != true)) {
                    this.FinishedField = value;
                    this.RaisePropertyChanged("Finished");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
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
        public decimal Premium {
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
        public string QuotingPC {
            get {
                return this.QuotingPCField;
            }
            set {
                if ((object.ReferenceEquals(this.QuotingPCField, value) != true)) {
                    this.QuotingPCField = value;
                    this.RaisePropertyChanged("QuotingPC");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="BotConfig", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class BotConfig : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> CarriersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> UsersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VirtualBotField;
        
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
        public System.Collections.Generic.List<string> Carriers {
            get {
                return this.CarriersField;
            }
            set {
                if ((object.ReferenceEquals(this.CarriersField, value) != true)) {
                    this.CarriersField = value;
                    this.RaisePropertyChanged("Carriers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> Users {
            get {
                return this.UsersField;
            }
            set {
                if ((object.ReferenceEquals(this.UsersField, value) != true)) {
                    this.UsersField = value;
                    this.RaisePropertyChanged("Users");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VirtualBot {
            get {
                return this.VirtualBotField;
            }
            set {
                if ((this.VirtualBotField.Equals(value) != true)) {
                    this.VirtualBotField = value;
                    this.RaisePropertyChanged("VirtualBot");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CarrierDefault", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class CarrierDefault : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Carrier_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IdField;
        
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
        public string DefaultName {
            get {
                return this.DefaultNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultNameField, value) != true)) {
                    this.DefaultNameField = value;
                    this.RaisePropertyChanged("DefaultName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultValue {
            get {
                return this.DefaultValueField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultValueField, value) != true)) {
                    this.DefaultValueField = value;
                    this.RaisePropertyChanged("DefaultValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LeadReminder", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class LeadReminder : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReminderDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReminderMessageField;
        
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
        public string ReminderDate {
            get {
                return this.ReminderDateField;
            }
            set {
                if ((object.ReferenceEquals(this.ReminderDateField, value) != true)) {
                    this.ReminderDateField = value;
                    this.RaisePropertyChanged("ReminderDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReminderMessage {
            get {
                return this.ReminderMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ReminderMessageField, value) != true)) {
                    this.ReminderMessageField = value;
                    this.RaisePropertyChanged("ReminderMessage");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="API_Token", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class API_Token : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Endpoint_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpiresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TokenField;
        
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
        public System.Guid Endpoint_Id {
            get {
                return this.Endpoint_IdField;
            }
            set {
                if ((this.Endpoint_IdField.Equals(value) != true)) {
                    this.Endpoint_IdField = value;
                    this.RaisePropertyChanged("Endpoint_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Expires {
            get {
                return this.ExpiresField;
            }
            set {
                if ((this.ExpiresField.Equals(value) != true)) {
                    this.ExpiresField = value;
                    this.RaisePropertyChanged("Expires");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                if ((object.ReferenceEquals(this.TokenField, value) != true)) {
                    this.TokenField = value;
                    this.RaisePropertyChanged("Token");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SiteCookie", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class SiteCookie : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Cookies_jsonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ExpiresField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid SiteLogin_IdField;
        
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
        public string Cookies_json {
            get {
                return this.Cookies_jsonField;
            }
            set {
                if ((object.ReferenceEquals(this.Cookies_jsonField, value) != true)) {
                    this.Cookies_jsonField = value;
                    this.RaisePropertyChanged("Cookies_json");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Expires {
            get {
                return this.ExpiresField;
            }
            set {
                if ((this.ExpiresField.Equals(value) != true)) {
                    this.ExpiresField = value;
                    this.RaisePropertyChanged("Expires");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SiteLogin_Id {
            get {
                return this.SiteLogin_IdField;
            }
            set {
                if ((this.SiteLogin_IdField.Equals(value) != true)) {
                    this.SiteLogin_IdField = value;
                    this.RaisePropertyChanged("SiteLogin_Id");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HandsFreeSubmission", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class HandsFreeSubmission : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> CarriersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LeadIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LineOfBusiness LineOfBusinessField;
        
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
        public System.Collections.Generic.List<string> Carriers {
            get {
                return this.CarriersField;
            }
            set {
                if ((object.ReferenceEquals(this.CarriersField, value) != true)) {
                    this.CarriersField = value;
                    this.RaisePropertyChanged("Carriers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LineOfBusiness LineOfBusiness {
            get {
                return this.LineOfBusinessField;
            }
            set {
                if ((this.LineOfBusinessField.Equals(value) != true)) {
                    this.LineOfBusinessField = value;
                    this.RaisePropertyChanged("LineOfBusiness");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="HandsFreeSubmissionResult", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class HandsFreeSubmissionResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid HandsFreeSubmission_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LeadIdField;
        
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
        public System.Guid HandsFreeSubmission_Id {
            get {
                return this.HandsFreeSubmission_IdField;
            }
            set {
                if ((this.HandsFreeSubmission_IdField.Equals(value) != true)) {
                    this.HandsFreeSubmission_IdField = value;
                    this.RaisePropertyChanged("HandsFreeSubmission_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="UnderwritingGuideline", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class UnderwritingGuideline : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryCriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryCriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TertiaryCriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid UnderwritingGuidelineRule_IdField;
        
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
        public string CarrierName {
            get {
                return this.CarrierNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CarrierNameField, value) != true)) {
                    this.CarrierNameField = value;
                    this.RaisePropertyChanged("CarrierName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryCriteria {
            get {
                return this.PrimaryCriteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryCriteriaField, value) != true)) {
                    this.PrimaryCriteriaField = value;
                    this.RaisePropertyChanged("PrimaryCriteria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SecondaryCriteria {
            get {
                return this.SecondaryCriteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryCriteriaField, value) != true)) {
                    this.SecondaryCriteriaField = value;
                    this.RaisePropertyChanged("SecondaryCriteria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TertiaryCriteria {
            get {
                return this.TertiaryCriteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.TertiaryCriteriaField, value) != true)) {
                    this.TertiaryCriteriaField = value;
                    this.RaisePropertyChanged("TertiaryCriteria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UnderwritingGuidelineRule_Id {
            get {
                return this.UnderwritingGuidelineRule_IdField;
            }
            set {
                if ((this.UnderwritingGuidelineRule_IdField.Equals(value) != true)) {
                    this.UnderwritingGuidelineRule_IdField = value;
                    this.RaisePropertyChanged("UnderwritingGuidelineRule_Id");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ApiLog", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class ApiLog : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AssemblyVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Assembly_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CallbackExpectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CallbackReferenceIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Endpoint_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid IdentifierType_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RequestBodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RequestSentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResourceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseBodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ResponseReceivedField;
        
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
        public string AssemblyVersion {
            get {
                return this.AssemblyVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.AssemblyVersionField, value) != true)) {
                    this.AssemblyVersionField = value;
                    this.RaisePropertyChanged("AssemblyVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Assembly_Id {
            get {
                return this.Assembly_IdField;
            }
            set {
                if ((this.Assembly_IdField.Equals(value) != true)) {
                    this.Assembly_IdField = value;
                    this.RaisePropertyChanged("Assembly_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CallbackExpected {
            get {
                return this.CallbackExpectedField;
            }
            set {
                if ((this.CallbackExpectedField.Equals(value) != true)) {
                    this.CallbackExpectedField = value;
                    this.RaisePropertyChanged("CallbackExpected");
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
        public System.Guid Endpoint_Id {
            get {
                return this.Endpoint_IdField;
            }
            set {
                if ((this.Endpoint_IdField.Equals(value) != true)) {
                    this.Endpoint_IdField = value;
                    this.RaisePropertyChanged("Endpoint_Id");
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
        public string RequestBody {
            get {
                return this.RequestBodyField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestBodyField, value) != true)) {
                    this.RequestBodyField = value;
                    this.RaisePropertyChanged("RequestBody");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RequestSent {
            get {
                return this.RequestSentField;
            }
            set {
                if ((this.RequestSentField.Equals(value) != true)) {
                    this.RequestSentField = value;
                    this.RaisePropertyChanged("RequestSent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResourceName {
            get {
                return this.ResourceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ResourceNameField, value) != true)) {
                    this.ResourceNameField = value;
                    this.RaisePropertyChanged("ResourceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseBody {
            get {
                return this.ResponseBodyField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseBodyField, value) != true)) {
                    this.ResponseBodyField = value;
                    this.RaisePropertyChanged("ResponseBody");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ResponseReceived {
            get {
                return this.ResponseReceivedField;
            }
            set {
                if ((this.ResponseReceivedField.Equals(value) != true)) {
                    this.ResponseReceivedField = value;
                    this.RaisePropertyChanged("ResponseReceived");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Address", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class Address : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Line1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Line2Field;
        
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
        public string Line1 {
            get {
                return this.Line1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Line1Field, value) != true)) {
                    this.Line1Field = value;
                    this.RaisePropertyChanged("Line1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Line2 {
            get {
                return this.Line2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Line2Field, value) != true)) {
                    this.Line2Field = value;
                    this.RaisePropertyChanged("Line2");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="WebForm", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class WebForm : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FriendlyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid WebForm_IdField;
        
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
        public string FriendlyName {
            get {
                return this.FriendlyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FriendlyNameField, value) != true)) {
                    this.FriendlyNameField = value;
                    this.RaisePropertyChanged("FriendlyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid WebForm_Id {
            get {
                return this.WebForm_IdField;
            }
            set {
                if ((this.WebForm_IdField.Equals(value) != true)) {
                    this.WebForm_IdField = value;
                    this.RaisePropertyChanged("WebForm_Id");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="WebFormDefault", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class WebFormDefault : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QRFormField FieldField;
        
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
        public string DefaultValue {
            get {
                return this.DefaultValueField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultValueField, value) != true)) {
                    this.DefaultValueField = value;
                    this.RaisePropertyChanged("DefaultValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QRFormField Field {
            get {
                return this.FieldField;
            }
            set {
                if ((object.ReferenceEquals(this.FieldField, value) != true)) {
                    this.FieldField = value;
                    this.RaisePropertyChanged("Field");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="QRFormField", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class QRFormField : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LineOfBusiness LineOfBusinessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QRFormSection SectionField;
        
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
        public string DisplayText {
            get {
                return this.DisplayTextField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayTextField, value) != true)) {
                    this.DisplayTextField = value;
                    this.RaisePropertyChanged("DisplayText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LineOfBusiness LineOfBusiness {
            get {
                return this.LineOfBusinessField;
            }
            set {
                if ((this.LineOfBusinessField.Equals(value) != true)) {
                    this.LineOfBusinessField = value;
                    this.RaisePropertyChanged("LineOfBusiness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QRFormSection Section {
            get {
                return this.SectionField;
            }
            set {
                if ((this.SectionField.Equals(value) != true)) {
                    this.SectionField = value;
                    this.RaisePropertyChanged("Section");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VerifyAddressRequest", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class VerifyAddressRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address AddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="VerifyAddressResponse", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class VerifyAddressResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Address AddressField;
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemEmailRequest", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class SystemEmailRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<SystemEmailAdditionalDetails> AdditionalDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Assembly_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> CCField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> SendToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SystemEmailTemplateTemplate TemplateField;
        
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
        public System.Collections.Generic.List<SystemEmailAdditionalDetails> AdditionalDetails {
            get {
                return this.AdditionalDetailsField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalDetailsField, value) != true)) {
                    this.AdditionalDetailsField = value;
                    this.RaisePropertyChanged("AdditionalDetails");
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
        public System.Guid Assembly_Id {
            get {
                return this.Assembly_IdField;
            }
            set {
                if ((this.Assembly_IdField.Equals(value) != true)) {
                    this.Assembly_IdField = value;
                    this.RaisePropertyChanged("Assembly_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> CC {
            get {
                return this.CCField;
            }
            set {
                if ((object.ReferenceEquals(this.CCField, value) != true)) {
                    this.CCField = value;
                    this.RaisePropertyChanged("CC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> SendTo {
            get {
                return this.SendToField;
            }
            set {
                if ((object.ReferenceEquals(this.SendToField, value) != true)) {
                    this.SendToField = value;
                    this.RaisePropertyChanged("SendTo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SystemEmailTemplateTemplate Template {
            get {
                return this.TemplateField;
            }
            set {
                if ((object.ReferenceEquals(this.TemplateField, value) != true)) {
                    this.TemplateField = value;
                    this.RaisePropertyChanged("Template");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemEmailAdditionalDetails", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class SystemEmailAdditionalDetails : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValueField;
        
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
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FeatureUsage", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class FeatureUsage : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeatureLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FeatureNameField;
        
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
        public string ApplicationName {
            get {
                return this.ApplicationNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ApplicationNameField, value) != true)) {
                    this.ApplicationNameField = value;
                    this.RaisePropertyChanged("ApplicationName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeatureLocation {
            get {
                return this.FeatureLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.FeatureLocationField, value) != true)) {
                    this.FeatureLocationField = value;
                    this.RaisePropertyChanged("FeatureLocation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FeatureName {
            get {
                return this.FeatureNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FeatureNameField, value) != true)) {
                    this.FeatureNameField = value;
                    this.RaisePropertyChanged("FeatureName");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CountyAppraiserLog", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class CountyAppraiserLog : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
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
        public string EntryText {
            get {
                return this.EntryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryTextField, value) != true)) {
                    this.EntryTextField = value;
                    this.RaisePropertyChanged("EntryText");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CarrierLog", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class CarrierLog : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Carrier_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LineOfBusiness LineOfBusinessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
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
        public string EntryText {
            get {
                return this.EntryTextField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryTextField, value) != true)) {
                    this.EntryTextField = value;
                    this.RaisePropertyChanged("EntryText");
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
        public LineOfBusiness LineOfBusiness {
            get {
                return this.LineOfBusinessField;
            }
            set {
                if ((this.LineOfBusinessField.Equals(value) != true)) {
                    this.LineOfBusinessField = value;
                    this.RaisePropertyChanged("LineOfBusiness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="Audit", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class Audit : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AfterChangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AuditAction AuditActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BeforeChangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QRMasterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResourceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResourceTypeField;
        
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
        public string AfterChange {
            get {
                return this.AfterChangeField;
            }
            set {
                if ((object.ReferenceEquals(this.AfterChangeField, value) != true)) {
                    this.AfterChangeField = value;
                    this.RaisePropertyChanged("AfterChange");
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
        public AuditAction AuditAction {
            get {
                return this.AuditActionField;
            }
            set {
                if ((this.AuditActionField.Equals(value) != true)) {
                    this.AuditActionField = value;
                    this.RaisePropertyChanged("AuditAction");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BeforeChange {
            get {
                return this.BeforeChangeField;
            }
            set {
                if ((object.ReferenceEquals(this.BeforeChangeField, value) != true)) {
                    this.BeforeChangeField = value;
                    this.RaisePropertyChanged("BeforeChange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QRMaster {
            get {
                return this.QRMasterField;
            }
            set {
                if ((this.QRMasterField.Equals(value) != true)) {
                    this.QRMasterField = value;
                    this.RaisePropertyChanged("QRMaster");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResourceIdentifier {
            get {
                return this.ResourceIdentifierField;
            }
            set {
                if ((object.ReferenceEquals(this.ResourceIdentifierField, value) != true)) {
                    this.ResourceIdentifierField = value;
                    this.RaisePropertyChanged("ResourceIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResourceType {
            get {
                return this.ResourceTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ResourceTypeField, value) != true)) {
                    this.ResourceTypeField = value;
                    this.RaisePropertyChanged("ResourceType");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AdvancedSearchRequest", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class AdvancedSearchRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AgencyUserEmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AnyLoBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AtLeastLoBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoLeadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<AdvancedSearchCriteria> CriteriaListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FloodLeadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HomeLeadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OffsetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OnlyLoBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ResultsPerPageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SearchAllLeadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SortDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartDateField;
        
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
        public bool AnyLoB {
            get {
                return this.AnyLoBField;
            }
            set {
                if ((this.AnyLoBField.Equals(value) != true)) {
                    this.AnyLoBField = value;
                    this.RaisePropertyChanged("AnyLoB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AtLeastLoB {
            get {
                return this.AtLeastLoBField;
            }
            set {
                if ((this.AtLeastLoBField.Equals(value) != true)) {
                    this.AtLeastLoBField = value;
                    this.RaisePropertyChanged("AtLeastLoB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoLead {
            get {
                return this.AutoLeadField;
            }
            set {
                if ((this.AutoLeadField.Equals(value) != true)) {
                    this.AutoLeadField = value;
                    this.RaisePropertyChanged("AutoLead");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<AdvancedSearchCriteria> CriteriaList {
            get {
                return this.CriteriaListField;
            }
            set {
                if ((object.ReferenceEquals(this.CriteriaListField, value) != true)) {
                    this.CriteriaListField = value;
                    this.RaisePropertyChanged("CriteriaList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateType {
            get {
                return this.DateTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DateTypeField, value) != true)) {
                    this.DateTypeField = value;
                    this.RaisePropertyChanged("DateType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((object.ReferenceEquals(this.EndDateField, value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FloodLead {
            get {
                return this.FloodLeadField;
            }
            set {
                if ((this.FloodLeadField.Equals(value) != true)) {
                    this.FloodLeadField = value;
                    this.RaisePropertyChanged("FloodLead");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HomeLead {
            get {
                return this.HomeLeadField;
            }
            set {
                if ((this.HomeLeadField.Equals(value) != true)) {
                    this.HomeLeadField = value;
                    this.RaisePropertyChanged("HomeLead");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Offset {
            get {
                return this.OffsetField;
            }
            set {
                if ((this.OffsetField.Equals(value) != true)) {
                    this.OffsetField = value;
                    this.RaisePropertyChanged("Offset");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnlyLoB {
            get {
                return this.OnlyLoBField;
            }
            set {
                if ((this.OnlyLoBField.Equals(value) != true)) {
                    this.OnlyLoBField = value;
                    this.RaisePropertyChanged("OnlyLoB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResultsPerPage {
            get {
                return this.ResultsPerPageField;
            }
            set {
                if ((this.ResultsPerPageField.Equals(value) != true)) {
                    this.ResultsPerPageField = value;
                    this.RaisePropertyChanged("ResultsPerPage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SearchAllLeads {
            get {
                return this.SearchAllLeadsField;
            }
            set {
                if ((this.SearchAllLeadsField.Equals(value) != true)) {
                    this.SearchAllLeadsField = value;
                    this.RaisePropertyChanged("SearchAllLeads");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SortDesc {
            get {
                return this.SortDescField;
            }
            set {
                if ((this.SortDescField.Equals(value) != true)) {
                    this.SortDescField = value;
                    this.RaisePropertyChanged("SortDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((object.ReferenceEquals(this.StartDateField, value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AdvancedSearchCriteria", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class AdvancedSearchCriteria : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SearchCatagoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SearchValueField;
        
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
        public string SearchCatagory {
            get {
                return this.SearchCatagoryField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchCatagoryField, value) != true)) {
                    this.SearchCatagoryField = value;
                    this.RaisePropertyChanged("SearchCatagory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchValue {
            get {
                return this.SearchValueField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchValueField, value) != true)) {
                    this.SearchValueField = value;
                    this.RaisePropertyChanged("SearchValue");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AdvancedSearchResult", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class AdvancedSearchResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<AdvancedSearchLead> OffSetLeadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalResultsField;
        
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
        public System.Collections.Generic.List<AdvancedSearchLead> OffSetLeads {
            get {
                return this.OffSetLeadsField;
            }
            set {
                if ((object.ReferenceEquals(this.OffSetLeadsField, value) != true)) {
                    this.OffSetLeadsField = value;
                    this.RaisePropertyChanged("OffSetLeads");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalResults {
            get {
                return this.TotalResultsField;
            }
            set {
                if ((this.TotalResultsField.Equals(value) != true)) {
                    this.TotalResultsField = value;
                    this.RaisePropertyChanged("TotalResults");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AdvancedSearchLead", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class AdvancedSearchLead : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AutoPolicy AutoPolicyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Client ClientField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DriverCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Flood FloodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GarageStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HO HOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VehicleCountField;
        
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
        public int DriverCount {
            get {
                return this.DriverCountField;
            }
            set {
                if ((this.DriverCountField.Equals(value) != true)) {
                    this.DriverCountField = value;
                    this.RaisePropertyChanged("DriverCount");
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
        public int VehicleCount {
            get {
                return this.VehicleCountField;
            }
            set {
                if ((this.VehicleCountField.Equals(value) != true)) {
                    this.VehicleCountField = value;
                    this.RaisePropertyChanged("VehicleCount");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LexisNexisOrderSummary", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class LexisNexisOrderSummary : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="QuoteInfo", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public partial class QuoteInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentAnnualPremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NewCarrierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double QuoteAmountField;
        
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
        public string NewCarrier {
            get {
                return this.NewCarrierField;
            }
            set {
                if ((object.ReferenceEquals(this.NewCarrierField, value) != true)) {
                    this.NewCarrierField = value;
                    this.RaisePropertyChanged("NewCarrier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double QuoteAmount {
            get {
                return this.QuoteAmountField;
            }
            set {
                if ((this.QuoteAmountField.Equals(value) != true)) {
                    this.QuoteAmountField = value;
                    this.RaisePropertyChanged("QuoteAmount");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LineOfBusiness", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public enum LineOfBusiness : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Home = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auto = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Flood = 2,
    }
    
    public partial class CalculatorAmounts {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AboveAverageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EconomyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StandardField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AboveAverage {
            get {
                return this.AboveAverageField;
            }
            set {
                if ((object.ReferenceEquals(this.AboveAverageField, value) != true)) {
                    this.AboveAverageField = value;
                    this.RaisePropertyChanged("AboveAverage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Custom {
            get {
                return this.CustomField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomField, value) != true)) {
                    this.CustomField = value;
                    this.RaisePropertyChanged("Custom");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Economy {
            get {
                return this.EconomyField;
            }
            set {
                if ((object.ReferenceEquals(this.EconomyField, value) != true)) {
                    this.EconomyField = value;
                    this.RaisePropertyChanged("Economy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Premium {
            get {
                return this.PremiumField;
            }
            set {
                if ((object.ReferenceEquals(this.PremiumField, value) != true)) {
                    this.PremiumField = value;
                    this.RaisePropertyChanged("Premium");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Standard {
            get {
                return this.StandardField;
            }
            set {
                if ((object.ReferenceEquals(this.StandardField, value) != true)) {
                    this.StandardField = value;
                    this.RaisePropertyChanged("Standard");
                }
            }
        }
    }
    
    public partial class HardwareInfo {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocalIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MBSNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MacAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PublicIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UsersEmailAddressField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalIP {
            get {
                return this.LocalIPField;
            }
            set {
                if ((object.ReferenceEquals(this.LocalIPField, value) != true)) {
                    this.LocalIPField = value;
                    this.RaisePropertyChanged("LocalIP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MBSN {
            get {
                return this.MBSNField;
            }
            set {
                if ((object.ReferenceEquals(this.MBSNField, value) != true)) {
                    this.MBSNField = value;
                    this.RaisePropertyChanged("MBSN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MacAddress {
            get {
                return this.MacAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.MacAddressField, value) != true)) {
                    this.MacAddressField = value;
                    this.RaisePropertyChanged("MacAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PublicIP {
            get {
                return this.PublicIPField;
            }
            set {
                if ((object.ReferenceEquals(this.PublicIPField, value) != true)) {
                    this.PublicIPField = value;
                    this.RaisePropertyChanged("PublicIP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UsersEmailAddress {
            get {
                return this.UsersEmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.UsersEmailAddressField, value) != true)) {
                    this.UsersEmailAddressField = value;
                    this.RaisePropertyChanged("UsersEmailAddress");
                }
            }
        }
    }
    
    public partial class Employee {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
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
    }
}
