/*
 * Fills the form's single list box with a read-only text dump of session state held in QRGlobals
 * when the form loads. A home-version line appears first when that flag is set. The current user's
 * id, email and permission flags follow if a user is set. Machine, version, directory and agency
 * details follow if an agency is set. A section is skipped when its object is null, so the list
 * can stay empty, and nothing is written back.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CyviRix
{
    public partial class FormAgencyUserDetails : Form
    {
        public FormAgencyUserDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent attaches this handler to the form's Load event, so it runs once per
        /// form instance before the form is first shown.
        /// </summary>
        private void FormCloudUserDetails_Load(object sender, EventArgs e)
        {
            // The finally block is empty and there is no catch, so any exception raised while
            // reading QRGlobals still propagates out of the Load handler.
            try
            {
                if (QRGlobals.QRHomeVersion)
                    listBox1.Items.Add("HOME VERSION ENABLED");

                if (QRGlobals.User != null)
                {
                    // String.Format calls ToString on each value, so the boolean permission flags
                    // show as True or False.
                    listBox1.Items.Add(String.Format("Id = {0}", QRGlobals.User.Id));
                    listBox1.Items.Add("User = " + QRGlobals.User.EmailAddress);
                    listBox1.Items.Add(String.Format("Can See All Leads = {0}", QRGlobals.User.CanSeeAllLeads));
                    listBox1.Items.Add(String.Format("Can Manage BelmeRo Users = {0}", QRGlobals.User.CanManageBelmeRoUsers));
                    listBox1.Items.Add(String.Format("Can Manage Agency Defaults = {0}", QRGlobals.User.CanManageAgencyDefaults));
                    listBox1.Items.Add(String.Format("Can Manage Agency Logo = {0}", QRGlobals.User.CanManageAgencyLogo));
                    listBox1.Items.Add(String.Format("Can Manage Carrier Logins = {0}", QRGlobals.User.CanManageCarrierLogins));
                    listBox1.Items.Add(String.Format("Can Manage Global Carrier Lists = {0}", QRGlobals.User.CanManageGlobalCarrierLists));
                    listBox1.Items.Add(String.Format("Can Manage Local BOTs = {0}", QRGlobals.User.CanManageLocalQuoteBots));
                    listBox1.Items.Add(String.Format("Can Manage QuickLinks = {0}", QRGlobals.User.CanManageQuickLinks));
                    listBox1.Items.Add(String.Format("Can Export Leads to Excel = {0}", QRGlobals.User.CanExportLeadsToExcel));
                    listBox1.Items.Add(String.Format("Can View Reports = {0}", QRGlobals.User.CanViewReports));
                    listBox1.Items.Add(String.Format("Can Submit Quotes as Other Users = {0}", QRGlobals.User.CanSubmitQuotesAsOtherUsers));
                    listBox1.Items.Add(String.Format("Is Approved to use LexisNexis = {0}", QRGlobals.User.IsLexisNexisApproved));
                    listBox1.Items.Add(String.Format("Can Bulk Edit Leads = {0}", QRGlobals.User.CanBulkEditLeads));
                    listBox1.Items.Add(String.Format("Can Delete Leads = {0}", QRGlobals.User.CanDeleteLeads));
                }

                if (QRGlobals.agency != null)
                {
                    // The machine name, installed version and program directory come from
                    // QRGlobals, yet they are listed only inside this agency check, so they are
                    // hidden when no agency is loaded.
                    listBox1.Items.Add("Machine Name = " + QRGlobals.PCName);
                    listBox1.Items.Add("Agency = " + QRGlobals.agency.AgencyName);
                    // The agency's latest version is listed just above the locally installed one
                    // so the two can be compared.
                    listBox1.Items.Add("Latest Version = " + QRGlobals.agency.BelmeRoVersion);
                    listBox1.Items.Add("Installed Version = " + QRGlobals.QRVersionLocal);
                    listBox1.Items.Add("QR Directory: = " + QRGlobals.BelmeRoProgramDirectory);
                    listBox1.Items.Add("Status: = " + QRGlobals.agency.Status);
                    listBox1.Items.Add("Primary Quoting State: = " + QRGlobals.agency.PrimaryQuotingState);
                    listBox1.Items.Add("State: = " + QRGlobals.agency.State);
                    listBox1.Items.Add("WebId: = " + QRGlobals.agency.WebId);
                    // Adds one line for each service, in the order AgencyServices enumerates them.
                    foreach (AgencyService ser in QRGlobals.agency.AgencyServices)
                        listBox1.Items.Add("Service - " + ser.Name);
                } 
            }
            finally { }
        }
	}
}
