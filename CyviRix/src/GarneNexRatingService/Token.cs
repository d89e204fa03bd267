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
	[DataContract(Name = "Token", Namespace = "http://schemas.datacontract.org/2004/07/")]
	public class Token : IExtensibleDataObject, INotifyPropertyChanged
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		[OptionalField]
		private Guid TokenGuidField;

		[OptionalField]
		private string MessageField;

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
		public Guid TokenGuid
		{
			get
			{
				return TokenGuidField;
			}
			set
			{
				if (!TokenGuidField.Equals(value))
				{
					TokenGuidField = value;
					RaisePropertyChanged("TokenGuid");
				}
			}
		}

		[DataMember]
		public string Message
		{
			get
			{
				return MessageField;
			}
			set
			{
				if (!object.ReferenceEquals(MessageField, value))
				{
					MessageField = value;
					RaisePropertyChanged("Message");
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
