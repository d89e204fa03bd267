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
	[DataContract(Name = "OtherCoverage", Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class OtherCoverage : IExtensibleDataObject, INotifyPropertyChanged
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		[OptionalField]
		private OtherCoverageField[] FieldsField;

		[OptionalField]
		private int IdField;

		[OptionalField]
		private bool? IncludedField;

		[OptionalField]
		private bool SeenField;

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
		public OtherCoverageField[] Fields
		{
			get
			{
				return FieldsField;
			}
			set
			{
				if (!object.ReferenceEquals(FieldsField, value))
				{
					FieldsField = value;
					RaisePropertyChanged("Fields");
				}
			}
		}

		[DataMember]
		public int Id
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
		public bool? Included
		{
			get
			{
				return IncludedField;
			}
			set
			{
				if (!IncludedField.Equals(value))
				{
					IncludedField = value;
					RaisePropertyChanged("Included");
				}
			}
		}

		[DataMember]
		public bool Seen
		{
			get
			{
				return SeenField;
			}
			set
			{
				if (!SeenField.Equals(value))
				{
					SeenField = value;
					RaisePropertyChanged("Seen");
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
