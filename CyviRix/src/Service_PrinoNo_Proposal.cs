// Stand-in: the tree holds no address or request format for sending a proposal to PrinoNo, so
// Start logs the proposal and tells the agent that it was not sent.
using System;
using System.Windows.Forms;

namespace CyviRix
{
    class Service_PrinoNo_Proposal
    {
        private readonly string LogFileName = "PrinoNo_Proposal";

        /// <summary>
        /// proposalData[n, 0] and [n, 1] hold the name and note of recommendation n (1 to 9);
        /// quoteNumberData[n, 0], [n, 1] and [n, 2] hold its home, auto and flood quote ids.
        /// </summary>
        public void Start(Client client, string[,] proposalData, int?[,] quoteNumberData, string notes)
        {
            Logging.writeLog("Proposal for lead " + client?.Id + " - " + client?.NameFirst + " " + client?.NameLast + ". Notes: " + notes, LogFileName);
            for (int n = 1; n < quoteNumberData.GetLength(0); n++)
            {
                if (quoteNumberData[n, 0] == null && quoteNumberData[n, 1] == null && quoteNumberData[n, 2] == null) continue;
                Logging.writeLog("Recommendation " + n + " " + proposalData[n, 0] + " (" + proposalData[n, 1] + "): home " + quoteNumberData[n, 0] + ", auto " + quoteNumberData[n, 1] + ", flood " + quoteNumberData[n, 2], LogFileName);
            }

            Logging.writeLog("Proposal not sent: the PrinoNo proposal service is not available in this build.", LogFileName);
            MessageBox.Show("The proposal could not be sent: the PrinoNo proposal service is not available in this build.", "PrinoNo Proposal");
        }
    }
}
