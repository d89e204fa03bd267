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
	[DataContract(Name = "RiskData", Namespace = "http://schemas.datacontract.org/2004/07/Atlas.Web.Data.Objects")]
	public class RiskData : IExtensibleDataObject, INotifyPropertyChanged
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		[OptionalField]
		private Address AddressField;

		[OptionalField]
		private int? BCEGField;

		[OptionalField]
		private int? BedroomsField;

		[OptionalField]
		private bool? CentralAirConditioningField;

		[OptionalField]
		private string ConstructionTypeField;

		[OptionalField]
		private FireDepartment FireDepartmentField;

		[OptionalField]
		private FireDepartment[] FireDepartmentsField;

		[OptionalField]
		private string FoundationField;

		[OptionalField]
		private int? FullBathsField;

		[OptionalField]
		private GeoLocation GeoLocationField;

		[OptionalField]
		private int? HalfBathsField;

		[OptionalField]
		private string HeatingField;

		[OptionalField]
		private Hurricane HurricaneField;

		[OptionalField]
		private LavaFlow LavaFlowField;

		[OptionalField]
		private int? LivingAreaField;

		[OptionalField]
		private decimal? MarketValueField;

		[OptionalField]
		private decimal? NumberOfStoriesField;

		[OptionalField]
		private PremiumTax PropertyTaxField;

		[OptionalField]
		private string ProtectionClassField;

		[OptionalField]
		private DateTime RequestDateField;

		[OptionalField]
		private string RoofShapeField;

		[OptionalField]
		private int? RoofYearField;

		[OptionalField]
		private int? RoofYearConfidenceField;

		[OptionalField]
		private string RoofingMaterialField;

		[OptionalField]
		private string SidingField;

		[OptionalField]
		private TypeOfRiskDataSource SourceField;

		[OptionalField]
		private string StyleOfHomeField;

		[OptionalField]
		private Territory TerritoryField;

		[OptionalField]
		private Tsunami TsunamiField;

		[OptionalField]
		private int? YearBuiltField;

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
		public Address Address
		{
			get
			{
				return AddressField;
			}
			set
			{
				if (!object.ReferenceEquals(AddressField, value))
				{
					AddressField = value;
					RaisePropertyChanged("Address");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public int? BCEG
		{
			get
			{
				return BCEGField;
			}
			set
			{
				if (!BCEGField.Equals(value))
				{
					BCEGField = value;
					RaisePropertyChanged("BCEG");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public int? Bedrooms
		{
			get
			{
				return BedroomsField;
			}
			set
			{
				if (!BedroomsField.Equals(value))
				{
					BedroomsField = value;
					RaisePropertyChanged("Bedrooms");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public bool? CentralAirConditioning
		{
			get
			{
				return CentralAirConditioningField;
			}
			set
			{
				if (!CentralAirConditioningField.Equals(value))
				{
					CentralAirConditioningField = value;
					RaisePropertyChanged("CentralAirConditioning");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public string ConstructionType
		{
			get
			{
				return ConstructionTypeField;
			}
			set
			{
				if (!object.ReferenceEquals(ConstructionTypeField, value))
				{
					ConstructionTypeField = value;
					RaisePropertyChanged("ConstructionType");
				}
			}
		}

		[DataMember]
		public FireDepartment FireDepartment
		{
			get
			{
				return FireDepartmentField;
			}
			set
			{
				if (!object.ReferenceEquals(FireDepartmentField, value))
				{
					FireDepartmentField = value;
					RaisePropertyChanged("FireDepartment");
				}
			}
		}

		[DataMember]
		public FireDepartment[] FireDepartments
		{
			get
			{
				return FireDepartmentsField;
			}
			set
			{
				if (!object.ReferenceEquals(FireDepartmentsField, value))
				{
					FireDepartmentsField = value;
					RaisePropertyChanged("FireDepartments");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public string Foundation
		{
			get
			{
				return FoundationField;
			}
			set
			{
				if (!object.ReferenceEquals(FoundationField, value))
				{
					FoundationField = value;
					RaisePropertyChanged("Foundation");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public int? FullBaths
		{
			get
			{
				return FullBathsField;
			}
			set
			{
				if (!FullBathsField.Equals(value))
				{
					FullBathsField = value;
					RaisePropertyChanged("FullBaths");
				}
			}
		}

		[DataMember]
		public GeoLocation GeoLocation
		{
			get
			{
				return GeoLocationField;
			}
			set
			{
				if (!object.ReferenceEquals(GeoLocationField, value))
				{
					GeoLocationField = value;
					RaisePropertyChanged("GeoLocation");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public int? HalfBaths
		{
			get
			{
				return HalfBathsField;
			}
			set
			{
				if (!HalfBathsField.Equals(value))
				{
					HalfBathsField = value;
					RaisePropertyChanged("HalfBaths");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public string Heating
		{
			get
			{
				return HeatingField;
			}
			set
			{
				if (!object.ReferenceEquals(HeatingField, value))
				{
					HeatingField = value;
					RaisePropertyChanged("Heating");
				}
			}
		}

		[DataMember]
		public Hurricane Hurricane
		{
			get
			{
				return HurricaneField;
			}
			set
			{
				if (!object.ReferenceEquals(HurricaneField, value))
				{
					HurricaneField = value;
					RaisePropertyChanged("Hurricane");
				}
			}
		}

		[DataMember]
		public LavaFlow LavaFlow
		{
			get
			{
				return LavaFlowField;
			}
			set
			{
				if (!object.ReferenceEquals(LavaFlowField, value))
				{
					LavaFlowField = value;
					RaisePropertyChanged("LavaFlow");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public int? LivingArea
		{
			get
			{
				return LivingAreaField;
			}
			set
			{
				if (!LivingAreaField.Equals(value))
				{
					LivingAreaField = value;
					RaisePropertyChanged("LivingArea");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public decimal? MarketValue
		{
			get
			{
				return MarketValueField;
			}
			set
			{
				if (!MarketValueField.Equals(value))
				{
					MarketValueField = value;
					RaisePropertyChanged("MarketValue");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public decimal? NumberOfStories
		{
			get
			{
				return NumberOfStoriesField;
			}
			set
			{
				if (!NumberOfStoriesField.Equals(value))
				{
					NumberOfStoriesField = value;
					RaisePropertyChanged("NumberOfStories");
				}
			}
		}

		[DataMember]
		public PremiumTax PropertyTax
		{
			get
			{
				return PropertyTaxField;
			}
			set
			{
				if (!object.ReferenceEquals(PropertyTaxField, value))
				{
					PropertyTaxField = value;
					RaisePropertyChanged("PropertyTax");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public string ProtectionClass
		{
			get
			{
				return ProtectionClassField;
			}
			set
			{
				if (!object.ReferenceEquals(ProtectionClassField, value))
				{
					ProtectionClassField = value;
					RaisePropertyChanged("ProtectionClass");
				}
			}
		}

		[DataMember]
		public DateTime RequestDate
		{
			get
			{
				return RequestDateField;
			}
			set
			{
				if (!RequestDateField.Equals(value))
				{
					RequestDateField = value;
					RaisePropertyChanged("RequestDate");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public string RoofShape
		{
			get
			{
				return RoofShapeField;
			}
			set
			{
				if (!object.ReferenceEquals(RoofShapeField, value))
				{
					RoofShapeField = value;
					RaisePropertyChanged("RoofShape");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public int? RoofYear
		{
			get
			{
				return RoofYearField;
			}
			set
			{
				if (!RoofYearField.Equals(value))
				{
					RoofYearField = value;
					RaisePropertyChanged("RoofYear");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public int? RoofYearConfidence
		{
			get
			{
				return RoofYearConfidenceField;
			}
			set
			{
				if (!RoofYearConfidenceField.Equals(value))
				{
					RoofYearConfidenceField = value;
					RaisePropertyChanged("RoofYearConfidence");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public string RoofingMaterial
		{
			get
			{
				return RoofingMaterialField;
			}
			set
			{
				if (!object.ReferenceEquals(RoofingMaterialField, value))
				{
					RoofingMaterialField = value;
					RaisePropertyChanged("RoofingMaterial");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public string Siding
		{
			get
			{
				return SidingField;
			}
			set
			{
				if (!object.ReferenceEquals(SidingField, value))
				{
					SidingField = value;
					RaisePropertyChanged("Siding");
				}
			}
		}

		[DataMember]
		public TypeOfRiskDataSource Source
		{
			get
			{
				return SourceField;
			}
			set
			{
				if (!SourceField.Equals(value))
				{
					SourceField = value;
					RaisePropertyChanged("Source");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public string StyleOfHome
		{
			get
			{
				return StyleOfHomeField;
			}
			set
			{
				if (!object.ReferenceEquals(StyleOfHomeField, value))
				{
					StyleOfHomeField = value;
					RaisePropertyChanged("StyleOfHome");
				}
			}
		}

		[DataMember]
		public Territory Territory
		{
			get
			{
				return TerritoryField;
			}
			set
			{
				if (!object.ReferenceEquals(TerritoryField, value))
				{
					TerritoryField = value;
					RaisePropertyChanged("Territory");
				}
			}
		}

		[DataMember]
		public Tsunami Tsunami
		{
			get
			{
				return TsunamiField;
			}
			set
			{
				if (!object.ReferenceEquals(TsunamiField, value))
				{
					TsunamiField = value;
					RaisePropertyChanged("Tsunami");
				}
			}
		}

		[DataMember(EmitDefaultValue = false)]
		public int? YearBuilt
		{
			get
			{
				return YearBuiltField;
			}
			set
			{
				if (!YearBuiltField.Equals(value))
				{
					YearBuiltField = value;
					RaisePropertyChanged("YearBuilt");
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
