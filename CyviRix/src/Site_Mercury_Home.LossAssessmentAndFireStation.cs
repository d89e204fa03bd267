/*
 * Translates submitted form answers for loss assessment and fire-station distance into fixed
 * option strings, with a default for blank or unrecognised answers. Both helpers are stateless
 * lookups.
 */
namespace CyviRix
{
	using System.ServiceModel;
	using System.Data.OleDb;
	using System.Web;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using Automation;
	using CyviRix.EllaNia;
	using System.Web.Services.Description;
	using System.Data.SqlClient;
	using System.Security.Cryptography;
	using System.Data.Common;
	using System.Management.Instrumentation;
	using System.Text.Json;
	using Text = DocumentFormat.OpenXml.Wordprocessing.Text;

	public sealed partial class Site_Mercury_Home : WebSitePropertyCarrier
	{
		// Helpers

		private string GetLossAssessment(string Submitted)
		{
			// Matching is exact and case-sensitive, so "$4000" without the comma, or null, falls
			// to the $1,000 default. $3,000 and $4,000 round up, so "$4,000" yields "$5,000".
			switch (Submitted)
			{
				case "": return "$1,000";
				case "$0": return "$1,000";
				case "$1,000": return "$1,000";

				case "$2,000": return "$2,000";

				case "$3,000": return "$5,000";
				case "$4,000": return "$5,000";
				case "$5,000": return "$5,000";

				case "$10,000": return "$10,000"; // 10k -> 10k

				case "$15,000": return "$15,000";

				case "$20,000": return "$20,000";

				case "$25,000": return "$25,000";

				default: return "$1,000";
			}
		}

		private string GetDistanceToFireStation(string Submitted)
		{
			// Only "More than 5 Miles" yields "10.00". Any other input, including null, gives
			// "5.00".
			switch (Submitted)
			{
				case "":										return "5.00"; // This is our new no answer default
				case "Within 5 Miles":							return "5.00";
				case "More than 5 Miles":						return "10.00";
				default:										return "5.00"; // This is our new default
			}
		}
	}
}
