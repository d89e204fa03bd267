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
	[DataContract(Name = "Loss", Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class Loss : IExtensibleDataObject, INotifyPropertyChanged
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		[OptionalField]
		private decimal AmountField;

		[OptionalField]
		private DateTime DateField;

		[OptionalField]
		private string DescriptionField;

		[OptionalField]
		private Guid IdField;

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
		public decimal Amount
		{
			get
			{
				return AmountField;
			}
			set
			{
				if (!AmountField.Equals(value))
				{
					AmountField = value;
					RaisePropertyChanged("Amount");
				}
			}
		}

		[DataMember]
		public DateTime Date
		{
			get
			{
				return DateField;
			}
			set
			{
				if (!DateField.Equals(value))
				{
					DateField = value;
					RaisePropertyChanged("Date");
				}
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
