// Stand-in: the tree holds no address or request format of the NowCerts API, so StartAsync tells
// the agent that the lead was saved but not sent.
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CyviRix
{
    class Service_NowCerts_Export
    {
        private readonly string LogFileName = "NowCerts_Export";

        public Task StartAsync(Form owner, Client client, HO ho, AutoPolicy autoPolicy, Flood flood)
        {
            Logging.writeLog("Lead " + client?.Id + " - " + client?.NameFirst + " " + client?.NameLast + " not sent: the NowCerts export service is not available in this build.", LogFileName);
            MessageBox.Show(owner, "The lead was saved but not sent to NowCerts: the NowCerts export service is not available in this build.", "NowCerts Export", MessageBoxButtons.OK);
            return Task.CompletedTask;
        }
    }
}
