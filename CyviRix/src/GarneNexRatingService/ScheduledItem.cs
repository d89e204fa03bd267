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
	[DataContract(Name = "ScheduledItem", Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class ScheduledItem : IExtensibleDataObject, INotifyPropertyChanged
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		[OptionalField]
		private string DescriptionField;

		[OptionalField]
		private Guid IdField;

		[OptionalField]
		private string ItemTypeField;

		[OptionalField]
		private string SerialNumberField;

		[OptionalField]
		private decimal ValueField;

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
		public string Description
		{
			get
			{
				return DescriptionField;
			}
			set
			{
				if (!object.ReferenceEquals(DescriptionField, value))
				{
					DescriptionField = value;
					RaisePropertyChanged("Description");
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
		public string ItemType
		{
			get
			{
				return ItemTypeField;
			}
			set
			{
				if (!object.ReferenceEquals(ItemTypeField, value))
				{
					ItemTypeField = value;
					RaisePropertyChanged("ItemType");
				}
			}
		}

		[DataMember]
		public string SerialNumber
		{
			get
			{
				return SerialNumberField;
			}
			set
			{
				if (!object.ReferenceEquals(SerialNumberField, value))
				{
					SerialNumberField = value;
					RaisePropertyChanged("SerialNumber");
				}
			}
		}

		[DataMember]
		public decimal Value
		{
			get
			{
				return ValueField;
			}
			set
			{
				if (!ValueField.Equals(value))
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
