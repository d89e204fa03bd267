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
	[DataContract(Name = "OtherCoverageField", Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class OtherCoverageField : IExtensibleDataObject, INotifyPropertyChanged
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		[OptionalField]
		private int IdField;

		[OptionalField]
		private string ValueField;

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
		public string Value
		{
			get
			{
				return ValueField;
			}
			set
			{
				if (!object.ReferenceEquals(ValueField, value))
				{
					ValueField = value;
					RaisePropertyChanged("Value");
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
