/*
 * Extension methods that turn a lead into an encrypted file, into JSON for public or carrier use,
 * or into the fields of a chosen ACORD form. The form fields are built by per-form methods that
 * the two dispatch switches pick; drivers get their own dispatch. The file path is checked first,
 * then the lead is serialized with the public contract and encrypted before it is written.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using PrinoNo.ACORD;

namespace CyviRix
{
	public static partial class QRLeadExtension
	{
		public static void ToQRFile(this QRLead Lead, String FilePath)
		{
			if (FilePath == null)
				throw new ArgumentNullException("FilePath");

			if (Lead == null)
				throw new ArgumentNullException("Lead");

			System.IO.FileInfo tempFInfo = null;

			// The FileInfo constructor throws on a malformed path; the exception is swallowed
			// here, so tempFInfo stays null and the check below reports it as an
			// ArgumentException.
			try
			{

				tempFInfo = new System.IO.FileInfo(FilePath);
			}
			catch
			{

			}

			if (tempFInfo == null)
				throw new ArgumentException("Invalid File Path");

			var json = Lead.ToJson(true);
			json = Encryption.EncryptIt(json);
			// An existing file at the path is overwritten.
			System.IO.File.WriteAllText(FilePath, json);

		}
		/// <summary>
		/// The contract resolver picked by forPublic decides which lead properties reach the JSON.
		/// </summary>
		public static string ToJson(this QRLead lead, bool forPublic) => JsonConvert.SerializeObject(lead, new JsonSerializerSettings()
		{
			ContractResolver = QRLead.GetContractResolver(forPublic)
		});
		public static string ToCarrierDynamicQuoteJson(this QRLead lead, QRFrontDoor.LineOfBusiness lineOfBusiness) => JsonConvert.SerializeObject(lead, new JsonSerializerSettings()
		{
			ContractResolver = QRLead.GetCarrierContractResolver(lineOfBusiness)
		});
		public static AcordFields ToAcordFields(this QRLead lead, AcordFormId acordFormId)
		{
			// Any form without a case here, including form 91, throws.
			switch (acordFormId)
			{
				case AcordFormId.Form_80: return GetAcord80Fields(lead);
				case AcordFormId.Form_81: return GetAcord81Fields(lead);
				case AcordFormId.Form_84: return GetAcord84Fields(lead);
				case AcordFormId.Form_90FL: return GetAcord90FLFields(lead);
				case AcordFormId.Form_99: return GetAcord99Fields(lead);
				case AcordFormId.Form_301: return GetAcord301Fields(lead);
				case AcordFormId.Form_302: return GetAcord302Fields(lead);
				case AcordFormId.Form_303: return GetAcord303Fields(lead);
				default:
					throw new ArgumentOutOfRangeException($@"ACORD Form {acordFormId} not supported yet");
			}
		}
		/// <summary>
		/// The dwelling fire application carries most of the homeowner application's fields under
		/// the same keys, so the ACORD 80 mapping fills every field the two forms share; the
		/// property's second address line is the one field of its own that the lead holds.
		/// </summary>
		private static Acord84Fields GetAcord84Fields(QRLead lead)
		{
			// Properties of the ACORD 84 type with no matching key in the ACORD 80 JSON keep their
			// defaults; lead.HO must be non-null for the next line.
			Acord84Fields acord84 = JsonConvert.DeserializeObject<Acord84Fields>(JsonConvert.SerializeObject(GetAcord80Fields(lead)));
			acord84.Location_PhysicalAddress_LineTwo_A = lead.HO.Address2;
			return acord84;
		}
		public static AcordFields ToAcordFields(this Driver driver, AcordFormId acordFormId)
		{
			// Form 91 is the only form built from a driver.
			switch (acordFormId)
			{
				case AcordFormId.Form_91: return GetAcord91Fields(driver);
				default:
					throw new ArgumentOutOfRangeException($@"ACORD Form {acordFormId} not supported yet");
			}
		}
	}
}
