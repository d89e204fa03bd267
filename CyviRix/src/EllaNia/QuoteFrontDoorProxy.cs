using System;
using System.ComponentModel;

namespace CyviRix.EllaNia {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuoteTimeout", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public class QuoteTimeout : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CarrierNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateSubmittedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Lead_IdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.EllaNia.LineOfBusiness LineOfBusinessField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameFirstField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameLastField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumberOfMinutesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QRIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QRVersionAvailableField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QRVersionPCField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuotingPCField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuotingStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubmitterField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeStartedField;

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
        public string DateSubmitted {
            get {
                return this.DateSubmittedField;
            }
            set {
                if ((object.ReferenceEquals(this.DateSubmittedField, value) != true)) {
                    this.DateSubmittedField = value;
                    this.RaisePropertyChanged("DateSubmitted");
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
        public CyviRix.EllaNia.LineOfBusiness LineOfBusiness {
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
        public string NumberOfMinutes {
            get {
                return this.NumberOfMinutesField;
            }
            set {
                if ((object.ReferenceEquals(this.NumberOfMinutesField, value) != true)) {
                    this.NumberOfMinutesField = value;
                    this.RaisePropertyChanged("NumberOfMinutes");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QRId {
            get {
                return this.QRIdField;
            }
            set {
                if ((object.ReferenceEquals(this.QRIdField, value) != true)) {
                    this.QRIdField = value;
                    this.RaisePropertyChanged("QRId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QRVersionAvailable {
            get {
                return this.QRVersionAvailableField;
            }
            set {
                if ((object.ReferenceEquals(this.QRVersionAvailableField, value) != true)) {
                    this.QRVersionAvailableField = value;
                    this.RaisePropertyChanged("QRVersionAvailable");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QRVersionPC {
            get {
                return this.QRVersionPCField;
            }
            set {
                if ((object.ReferenceEquals(this.QRVersionPCField, value) != true)) {
                    this.QRVersionPCField = value;
                    this.RaisePropertyChanged("QRVersionPC");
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
        public string QuotingState {
            get {
                return this.QuotingStateField;
            }
            set {
                if ((object.ReferenceEquals(this.QuotingStateField, value) != true)) {
                    this.QuotingStateField = value;
                    this.RaisePropertyChanged("QuotingState");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Submitter {
            get {
                return this.SubmitterField;
            }
            set {
                if ((object.ReferenceEquals(this.SubmitterField, value) != true)) {
                    this.SubmitterField = value;
                    this.RaisePropertyChanged("Submitter");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeStarted {
            get {
                return this.TimeStartedField;
            }
            set {
                if ((object.ReferenceEquals(this.TimeStartedField, value) != true)) {
                    this.TimeStartedField = value;
                    this.RaisePropertyChanged("TimeStarted");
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

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuickLink", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public class QuickLink : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid Agency_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClickElementAfterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClickElementNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClickElementTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginButtonElementNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginButtonElementTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginNameEntryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginPasswordElementNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginPasswordElementTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginPasswordEntryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginThirdFieldElementNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginThirdFieldElementTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginThirdFieldEntryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginUserElementNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoginUserElementTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid MasterQuickLink_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MenuTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QuickLinkUsersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid QuickLink_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SiteNameCustomField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string URLField;
        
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
        public string ClickElementAfter {
            get {
                return this.ClickElementAfterField;
            }
            set {
                if ((object.ReferenceEquals(this.ClickElementAfterField, value) != true)) {
                    this.ClickElementAfterField = value;
                    this.RaisePropertyChanged("ClickElementAfter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClickElementName {
            get {
                return this.ClickElementNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ClickElementNameField, value) != true)) {
                    this.ClickElementNameField = value;
                    this.RaisePropertyChanged("ClickElementName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClickElementType {
            get {
                return this.ClickElementTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ClickElementTypeField, value) != true)) {
                    this.ClickElementTypeField = value;
                    this.RaisePropertyChanged("ClickElementType");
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
        public string LoginButtonElementName {
            get {
                return this.LoginButtonElementNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginButtonElementNameField, value) != true)) {
                    this.LoginButtonElementNameField = value;
                    this.RaisePropertyChanged("LoginButtonElementName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginButtonElementType {
            get {
                return this.LoginButtonElementTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginButtonElementTypeField, value) != true)) {
                    this.LoginButtonElementTypeField = value;
                    this.RaisePropertyChanged("LoginButtonElementType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginNameEntry {
            get {
                return this.LoginNameEntryField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginNameEntryField, value) != true)) {
                    this.LoginNameEntryField = value;
                    this.RaisePropertyChanged("LoginNameEntry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginPasswordElementName {
            get {
                return this.LoginPasswordElementNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginPasswordElementNameField, value) != true)) {
                    this.LoginPasswordElementNameField = value;
                    this.RaisePropertyChanged("LoginPasswordElementName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginPasswordElementType {
            get {
                return this.LoginPasswordElementTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginPasswordElementTypeField, value) != true)) {
                    this.LoginPasswordElementTypeField = value;
                    this.RaisePropertyChanged("LoginPasswordElementType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginPasswordEntry {
            get {
                return this.LoginPasswordEntryField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginPasswordEntryField, value) != true)) {
                    this.LoginPasswordEntryField = value;
                    this.RaisePropertyChanged("LoginPasswordEntry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginThirdFieldElementName {
            get {
                return this.LoginThirdFieldElementNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginThirdFieldElementNameField, value) != true)) {
                    this.LoginThirdFieldElementNameField = value;
                    this.RaisePropertyChanged("LoginThirdFieldElementName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginThirdFieldElementType {
            get {
                return this.LoginThirdFieldElementTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginThirdFieldElementTypeField, value) != true)) {
                    this.LoginThirdFieldElementTypeField = value;
                    this.RaisePropertyChanged("LoginThirdFieldElementType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginThirdFieldEntry {
            get {
                return this.LoginThirdFieldEntryField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginThirdFieldEntryField, value) != true)) {
                    this.LoginThirdFieldEntryField = value;
                    this.RaisePropertyChanged("LoginThirdFieldEntry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginUserElementName {
            get {
                return this.LoginUserElementNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginUserElementNameField, value) != true)) {
                    this.LoginUserElementNameField = value;
                    this.RaisePropertyChanged("LoginUserElementName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginUserElementType {
            get {
                return this.LoginUserElementTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.LoginUserElementTypeField, value) != true)) {
                    this.LoginUserElementTypeField = value;
                    this.RaisePropertyChanged("LoginUserElementType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid MasterQuickLink_Id {
            get {
                return this.MasterQuickLink_IdField;
            }
            set {
                if ((this.MasterQuickLink_IdField.Equals(value) != true)) {
                    this.MasterQuickLink_IdField = value;
                    this.RaisePropertyChanged("MasterQuickLink_Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MenuType {
            get {
                return this.MenuTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MenuTypeField, value) != true)) {
                    this.MenuTypeField = value;
                    this.RaisePropertyChanged("MenuType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuickLinkUsers {
            get {
                return this.QuickLinkUsersField;
            }
            set {
                if ((object.ReferenceEquals(this.QuickLinkUsersField, value) != true)) {
                    this.QuickLinkUsersField = value;
                    this.RaisePropertyChanged("QuickLinkUsers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid QuickLink_Id {
            get {
                return this.QuickLink_IdField;
            }
            set {
                if ((this.QuickLink_IdField.Equals(value) != true)) {
                    this.QuickLink_IdField = value;
                    this.RaisePropertyChanged("QuickLink_Id");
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
        public string URL {
            get {
                return this.URLField;
            }
            set {
                if ((object.ReferenceEquals(this.URLField, value) != true)) {
                    this.URLField = value;
                    this.RaisePropertyChanged("URL");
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

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VersionInformation", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public class VersionInformation : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ApplicationNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CurrentReleaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EarlyAccessReleaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ReleaseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleaseNotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersionNumberField;
        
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
        public bool CurrentRelease {
            get {
                return this.CurrentReleaseField;
            }
            set {
                if ((this.CurrentReleaseField.Equals(value) != true)) {
                    this.CurrentReleaseField = value;
                    this.RaisePropertyChanged("CurrentRelease");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EarlyAccessRelease {
            get {
                return this.EarlyAccessReleaseField;
            }
            set {
                if ((this.EarlyAccessReleaseField.Equals(value) != true)) {
                    this.EarlyAccessReleaseField = value;
                    this.RaisePropertyChanged("EarlyAccessRelease");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ReleaseDate {
            get {
                return this.ReleaseDateField;
            }
            set {
                if ((this.ReleaseDateField.Equals(value) != true)) {
                    this.ReleaseDateField = value;
                    this.RaisePropertyChanged("ReleaseDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleaseNotes {
            get {
                return this.ReleaseNotesField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleaseNotesField, value) != true)) {
                    this.ReleaseNotesField = value;
                    this.RaisePropertyChanged("ReleaseNotes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VersionNumber {
            get {
                return this.VersionNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionNumberField, value) != true)) {
                    this.VersionNumberField = value;
                    this.RaisePropertyChanged("VersionNumber");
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

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AgencyUserDefault", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public class AgencyUserDefault : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.EllaNia.QRFormField FieldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CyviRix.EllaNia.LineOfBusiness LineOfBusinessField;
        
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
        public CyviRix.EllaNia.QRFormField Field {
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
        public CyviRix.EllaNia.LineOfBusiness LineOfBusiness {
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

    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuoteSummarySettings", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public class QuoteSummarySettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid AgencyUser_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisclaimerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HideDisclaimerHeaderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HideEndorsementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HideBelmeRoURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IntroField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid QuoteSummarySettings_IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowCurrentPremiumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShowDescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseOldInfoLayoutField;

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
        public string Disclaimer {
            get {
                return this.DisclaimerField;
            }
            set {
                if ((object.ReferenceEquals(this.DisclaimerField, value) != true)) {
                    this.DisclaimerField = value;
                    this.RaisePropertyChanged("Disclaimer");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HideDisclaimerHeader {
            get {
                return this.HideDisclaimerHeaderField;
            }
            set {
                if ((this.HideDisclaimerHeaderField.Equals(value) != true)) {
                    this.HideDisclaimerHeaderField = value;
                    this.RaisePropertyChanged("HideDisclaimerHeader");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HideEndorsements {
            get {
                return this.HideEndorsementsField;
            }
            set {
                if ((this.HideEndorsementsField.Equals(value) != true)) {
                    this.HideEndorsementsField = value;
                    this.RaisePropertyChanged("HideEndorsements");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HideBelmeRoURL {
            get {
                return this.HideBelmeRoURLField;
            }
            set {
                if ((this.HideBelmeRoURLField.Equals(value) != true)) {
                    this.HideBelmeRoURLField = value;
                    this.RaisePropertyChanged("HideBelmeRoURL");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Intro {
            get {
                return this.IntroField;
            }
            set {
                if ((object.ReferenceEquals(this.IntroField, value) != true)) {
                    this.IntroField = value;
                    this.RaisePropertyChanged("Intro");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryColor {
            get {
                return this.PrimaryColorField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryColorField, value) != true)) {
                    this.PrimaryColorField = value;
                    this.RaisePropertyChanged("PrimaryColor");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid QuoteSummarySettings_Id {
            get {
                return this.QuoteSummarySettings_IdField;
            }
            set {
                if ((this.QuoteSummarySettings_IdField.Equals(value) != true)) {
                    this.QuoteSummarySettings_IdField = value;
                    this.RaisePropertyChanged("QuoteSummarySettings_Id");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowCurrentPremium {
            get {
                return this.ShowCurrentPremiumField;
            }
            set {
                if ((this.ShowCurrentPremiumField.Equals(value) != true)) {
                    this.ShowCurrentPremiumField = value;
                    this.RaisePropertyChanged("ShowCurrentPremium");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShowDescription {
            get {
                return this.ShowDescriptionField;
            }
            set {
                if ((this.ShowDescriptionField.Equals(value) != true)) {
                    this.ShowDescriptionField = value;
                    this.RaisePropertyChanged("ShowDescription");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseOldInfoLayout {
            get {
                return this.UseOldInfoLayoutField;
            }
            set {
                if ((this.UseOldInfoLayoutField.Equals(value) != true)) {
                    this.UseOldInfoLayoutField = value;
                    this.RaisePropertyChanged("UseOldInfoLayout");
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
