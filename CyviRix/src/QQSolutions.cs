// Stand-in: the tree holds the QQ Catalyst bridge contract (QQCatalystBridge) but not the format
// of the lead it takes nor the vendor sign-in, so Export tells the agent that the lead was saved
// but not sent.
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// File > Export > To QQ Catalyst.
    /// </summary>
    internal static class QQSolutions
    {
        private const string LogFileName = "QQSolutions_Export";

        internal static void Export()
        {
            Client client = QRGlobals.client;
            Logging.writeLog("Lead " + client?.Id + " - " + client?.NameFirst + " " + client?.NameLast + " not sent: the QQ Catalyst export is not available in this build.", LogFileName);
            MessageBox.Show("The lead was saved but not sent to QQ Catalyst: the QQ Catalyst export is not available in this build.", "QQ Catalyst Export", MessageBoxButtons.OK);
        }
    }
}
