/*
 * Builds the carrier defaults form by loading the stored defaults, then shows certain carrier
 * checkboxes only when the program ID matches the company ID list or one specific ID for that
 * checkbox.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyviRix
{
	public partial class FormCarrierDefaults : Form
	{
		public FormCarrierDefaults(FormBelmeRo MainForm)
		{
			// inLoad is raised before any setup and lowered only at the end, so all loading and
			// the visibility changes below run with it set.
			inLoad = true;
			mainForm = MainForm;
			InitializeComponent();
			SetDictionaries();
			SetPreviousDefaultsTagId();
			LoadDefaultFromTagId(this);
			LoadXMLDefaults();

			// visible controls if turned on from ProgramID
			if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR235403384705"))
			{
				chkAllRisksUAT.Visible = true;
				chkAllRisksUAT.Enabled = true;
			}

			if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR242839387947"))
			{
				chkASIProgressiveTNR.Visible = true;
				chkASIProgressiveTNR.Enabled = true;
			}

			if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR400084373316"))
			{
				chkPatriotSelectUAT.Visible = true;
				chkPatriotSelectUAT.Enabled = true;
			}

			if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR224520038990"))
			{
				chkSecurityFirstUseUAT.Visible = true;
				chkSecurityFirstUseUAT.Enabled = true;
			}

			if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR115313569326"))
			{
				// Unlike the other blocks, only Visible is set here, and Enabled keeps its current
				// value.
				chkSouthernOakQuoteDuckCreekUAT.Visible = true;
			}
			if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR409058397963"))
			{
				chkTridentUAT.Visible = true;
				chkTridentUAT.Enabled = true;
			}

			inLoad = false;
		}
	}
}
