using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace CyviRix.GarneNexRatingService
{
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough]
	[Serializable]
	[DataContract(Name = "Contact", Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class Contact : IExtensibleDataObject, INotifyPropertyChanged
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		[OptionalField]
		private string AddressLine1Field;

		[OptionalField]
		private string AddressLine2Field;

		[OptionalField]
		private bool BusinessEntityField;

		[OptionalField]
		private string BusinessNameField;

		[OptionalField]
		private string CityField;

		[OptionalField]
		private int ContactTypeIdField;

		[OptionalField]
		private string CountryField;

		[OptionalField]
		private DateTime? DateOfBirthField;

		[OptionalField]
		private string DisplayContactTypeField;

		[OptionalField]
		private string EmailField;

		[OptionalField]
		private string FirstNameField;

		[OptionalField]
		private Guid IdField;

		[OptionalField]
		private string LastNameField;

		[OptionalField]
		private bool PayorField;

		[OptionalField]
		private string PhoneNumberField;

		[OptionalField]
		private string ReferenceNumberField;

		[OptionalField]
		private string StateField;

		[OptionalField]
		private string ZipCodeField;

		[Browsable(false)]
		public ExtensionDataObject ExtensionData
		{
			get
			{
				return extensionDataField;
			}
			set
			{
				extensionDataField = value;
			}
		}

		[DataMember]
		public string AddressLine1
		{
			get
			{
				return AddressLine1Field;
			}
			set
			{
				if (!object.ReferenceEquals(AddressLine1Field, value))
				{
					AddressLine1Field = value;
					RaisePropertyChanged("AddressLine1");
				}
			}
		}

		[DataMember]
		public string AddressLine2
		{
			get
			{
				return AddressLine2Field;
			}
			set
			{
				if (!object.ReferenceEquals(AddressLine2Field, value))
				{
					AddressLine2Field = value;
					RaisePropertyChanged("AddressLine2");
				}
			}
		}

		[DataMember]
		public bool BusinessEntity
		{
			get
			{
				return BusinessEntityField;
			}
			set
			{
				if (!BusinessEntityField.Equals(value))
				{
					BusinessEntityField = value;
					RaisePropertyChanged("BusinessEntity");
				}
			}
		}

		[DataMember]
		public string BusinessName
		{
			get
			{
				return BusinessNameField;
			}
			set
			{
				if (!object.ReferenceEquals(BusinessNameField, value))
				{
					BusinessNameField = value;
					RaisePropertyChanged("BusinessName");
				}
			}
		}

		[DataMember]
		public string City
		{
			get
			{
				return CityField;
			}
			set
			{
				if (!object.ReferenceEquals(CityField, value))
				{
					CityField = value;
					RaisePropertyChanged("City");
				}
			}
		}

		[DataMember]
		public int ContactTypeId
		{
			get
			{
				return ContactTypeIdField;
			}
			set
			{
				if (!ContactTypeIdField.Equals(value))
				{
					ContactTypeIdField = value;
					RaisePropertyChanged("ContactTypeId");
				}
			}
		}

		[DataMember]
		public string Country
		{
			get
			{
				return CountryField;
			}
			set
			{
				if (!object.ReferenceEquals(CountryField, value))
				{
					CountryField = value;
					RaisePropertyChanged("Country");
				}
			}
		}

		[DataMember]
		public DateTime? DateOfBirth
		{
			get
			{
				return DateOfBirthField;
			}
			set
			{
				if (!DateOfBirthField.Equals(value))
				{
					DateOfBirthField = value;
					RaisePropertyChanged("DateOfBirth");
				}
			}
		}

		[DataMember]
		public string DisplayContactType
		{
			get
			{
				return DisplayContactTypeField;
			}
			set
			{
				if (!object.ReferenceEquals(DisplayContactTypeField, value))
				{
					DisplayContactTypeField = value;
					RaisePropertyChanged("DisplayContactType");
				}
			}
		}

		[DataMember]
		public string Email
		{
			get
			{
				return EmailField;
			}
			set
			{
				if (!object.ReferenceEquals(EmailField, value))
				{
					EmailField = value;
					RaisePropertyChanged("Email");
				}
			}
		}

		[DataMember]
		public string FirstName
		{
			get
			{
				return FirstNameField;
			}
			set
			{
				if (!object.ReferenceEquals(FirstNameField, value))
				{
					FirstNameField = value;
					RaisePropertyChanged("FirstName");
				}
			}
		}

		[DataMember]
		public Guid Id
		{
			get
			{
				return IdField;
			}
			set
			{
				if (!IdField.Equals(value))
				{
					IdField = value;
					RaisePropertyChanged("Id");
				}
			}
		}

		[DataMember]
		public string LastName
		{
			get
			{
				return LastNameField;
			}
			set
			{
				if (!object.ReferenceEquals(LastNameField, value))
				{
					LastNameField = value;
					RaisePropertyChanged("LastName");
				}
			}
		}

		[DataMember]
		public bool Payor
		{
			get
			{
				return PayorField;
			}
			set
			{
				if (!PayorField.Equals(value))
				{
					PayorField = value;
					RaisePropertyChanged("Payor");
				}
			}
		}

		[DataMember]
		public string PhoneNumber
		{
			get
			{
				return PhoneNumberField;
			}
			set
			{
				if (!object.ReferenceEquals(PhoneNumberField, value))
				{
					PhoneNumberField = value;
					RaisePropertyChanged("PhoneNumber");
				}
			}
		}

		[DataMember]
		public string ReferenceNumber
		{
			get
			{
				return ReferenceNumberField;
			}
			set
			{
				if (!object.ReferenceEquals(ReferenceNumberField, value))
				{
					ReferenceNumberField = value;
					RaisePropertyChanged("ReferenceNumber");
				}
			}
		}

		[DataMember]
		public string State
		{
			get
			{
				return StateField;
			}
			set
			{
				if (!object.ReferenceEquals(StateField, value))
				{
					StateField = value;
					RaisePropertyChanged("State");
				}
			}
		}

		[DataMember]
		public string ZipCode
		{
			get
			{
				return ZipCodeField;
			}
			set
			{
				if (!object.ReferenceEquals(ZipCodeField, value))
				{
					ZipCodeField = value;
					RaisePropertyChanged("ZipCode");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
