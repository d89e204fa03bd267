/*
 * Shows a survey prompt and records the user's answer in the survey data file through XMLClass.
 * The load handler picks the message from the stored SurveyCompleted stage. Each button writes a
 * new stage ("Yes", "Postponed" or "Declined") to the same node and then closes the form, so the
 * next showing reads that value.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
    
    public partial class FormSurveyNotification : Form
    {
        public FormSurveyNotification()
        {
            InitializeComponent();
        }

        private void FormSurveyNotification_Load(object sender, EventArgs e)
        {
            string stage = XMLClass.GetNodeValue(QRGlobals.SurveyDataFile, "Surveys", "SurveyCompleted");
            // Only the exact value "Postponed" selects the reminder wording, and any other stage
            // gets the first-time greeting.
            if (stage != "Postponed")
            {
                lblSurveyMessage.Text = "Hello!\r\nYou've recently been provided support by a member of the BelmeRo Support team.\r\nWould you like to take a survey about your experience?";
            }
            else
            {
                lblSurveyMessage.Text = "Hello!\r\nYou asked us to remind you about taking the post-support survey the next time you start BelmeRo\r\nWould you like to take the survey now?";
            }
        }

        private void btnTakeSurvey_Click(object sender, EventArgs e)
        {
            try {
                // The stage is written only after the launch call returns. If launching throws,
                // nothing is recorded, the error is only logged and the form stays open.
                System.Diagnostics.Process.Start("https://www.surveymonkey.com/r/QRSupport");
                XMLClass.AppendXML(QRGlobals.SurveyDataFile, "Surveys", "SurveyCompleted", "Yes");
                this.Close();
            }
            catch (Exception err)
            {
                Logging.writeLog("Error launching survey " + err, "BelmeRo");
            }
        }

        private void btnPostponeSurvey_Click(object sender, EventArgs e)
        {
            XMLClass.AppendXML(QRGlobals.SurveyDataFile, "Surveys", "SurveyCompleted", "Postponed");
            this.Close();
        }

        private void btnDeclineSurvey_Click(object sender, EventArgs e)
        {
            XMLClass.AppendXML(QRGlobals.SurveyDataFile, "Surveys", "SurveyCompleted", "Declined");
            // The checkbox is read only on decline, so OptOut is written only alongside "Declined"
            // and is ignored by the other two buttons.
            if (this.chkNeverAskAgain.Checked == true)
                XMLClass.AppendXML(QRGlobals.SurveyDataFile, "Surveys", "OptOut", "True");
            this.Close();
        }
    }
}
