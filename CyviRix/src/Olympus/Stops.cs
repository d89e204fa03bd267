/*
 * Plain JSON shapes for a stop entry, with id, code, reason and type as strings, and a
 * wind-mitigation answer whose selected option is omitted when null.
 */
namespace CyviRix.Olympus
{
	using System;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Converters;

	public class Stops
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("code")]
		public string Code { get; set; }

		[JsonProperty("reason")]
		public string Reason { get; set; }

		[JsonProperty("type")]
		public string Type { get; set; }
	}

	public class WindMitigation
	{
		[JsonProperty("category")]
		public string Category { get; set; }

		[JsonProperty("selectedOption", NullValueHandling = NullValueHandling.Ignore)]
		public string SelectedOption { get; set; }
	}
}
