using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace CyviRix.GarneNexRatingService
{
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "TypeOfRiskDataSource", Namespace = "http://schemas.datacontract.org/2004/07/Atlas.Web.Data.Objects")]
	public enum TypeOfRiskDataSource
	{
	}
}
