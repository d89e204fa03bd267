/*
 * A reminders window that lists the current user's lead reminders sorted by date and edits one
 * reminder at a time through two text boxes bound to a single reminder object. Picking a list
 * entry first checks the editor object against the server copy and offers to save, then loads a
 * fresh copy from the server and shows the lead's name. Saving validates the date, inserts or
 * updates, then reloads the list and reselects the saved entry. Deleting reloads the list and
 * resets the editor to a blank reminder. "Open Lead" raises LoadLead with the reminder's lead id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace CyviRix
{
    public class FormReminders : Form
    {
        private ListBox lstReminders;
        private Button btnOpenLead;
        private TextBox txtReminderMessage;
        private TextBox txtReminderDate;
        private Label lblReminderDate;
        private Label lblReminderMessage;
        private Button btnRemoveReminder;
        private Button btnUpdateReminder;
        private Label lblReminders;
        private Label lblLeadInfo;
        private Label lblLeadName;
        /// <summary>
        /// Feeds the list box with the reminders sorted by date, or null when there are none.
        /// </summary>
        private readonly BindingSource remindersBindingSource = new BindingSource();
        /// <summary>
        /// Holds one LeadReminder object rather than a list; the handlers cast its DataSource back
        /// to read and save the edited reminder.
        /// </summary>
        private readonly BindingSource selectedReminderBindingSource = new BindingSource();
        private IContainer components = null;

        public FormReminders()
        {
            InitializeComponent();
            InitializeDataBindings();
            // Clears the designer placeholder text, so it must come after InitializeComponent.
            lblLeadName.Text = String.Empty;
        }

        private void InitializeDataBindings()
        {
            // Bind reminders to reminders listbox
            UpdateRemindersDataSource();
            // The editor starts on a blank reminder with Id 0, which the delete handler reads as
            // nothing selected and which SaveLeadReminder would insert as new.
            selectedReminderBindingSource.DataSource = new QRFrontDoor.LeadReminder();
            lstReminders.DataSource = remindersBindingSource;
            lstReminders.DisplayMember = "ReminderDate";

            // Bind selected reminder to selected reminder datasource
            txtReminderDate.DataBindings.Add("Text", selectedReminderBindingSource, "ReminderDate",
                true, DataSourceUpdateMode.OnPropertyChanged);
            // With OnPropertyChanged, each edit is written straight into the bound reminder
            // object, so it differs from the server copy right away; the selection handler relies
            // on that to spot unsaved changes.
            txtReminderMessage.DataBindings.Add("Text", selectedReminderBindingSource,
                "ReminderMessage", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void UpdateRemindersDataSource()
        {
            // Reloads from the server on every call, scoped to the current agency and the
            // signed-in user's email address.
            var remindersAll = QRFrontDoor.QRFrontDoorClient.GetLeadRemindersByEmailAddress(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress);

            // Make sure listbox is not still bound from unsaved reminders
            lstReminders.SelectedIndexChanged -= lstReminders_SelectedIndexChanged;

            // Update binding source
            var reminders = remindersAll.OrderBy(x => DateTime.Parse(x.ReminderDate));
            if (reminders.Count() > 0)
            {
                remindersBindingSource.DataSource = reminders;
            }
            else
            {
                remindersBindingSource.DataSource = null;
            }

            // Reattaching after rebinding keeps one subscription, the one made in
            // InitializeComponent, while list changes from the rebind do not run the
            // unsaved-changes check.
            lstReminders.SelectedIndexChanged += lstReminders_SelectedIndexChanged;
        }

        private void lstReminders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Alert if unsaved reminder
            var selectedReminder = (QRFrontDoor.LeadReminder)selectedReminderBindingSource.DataSource;
            // The server copy fetched by the editor's Id is the baseline for the comparison below.
            var selectedReminderActual = QRFrontDoor.QRFrontDoorClient.GetLeadReminderById(
                QRGlobals.agency.QRId, selectedReminder.Id);

            // Treated as unsaved when the editor has Id 0 while the server returns a record with a
            // nonzero Id, or when date or message text differ; for example, typing into the
            // message box changes the bound object but not the server copy.
            if ((selectedReminder.Id == 0 && selectedReminderActual.Id != 0) ||
                (selectedReminder.ReminderDate != selectedReminderActual.ReminderDate) ||
                (selectedReminder.ReminderMessage != selectedReminderActual.ReminderMessage))
            {
                var res = MessageBox.Show(this,
                    "You have unsaved changes!!!" + Environment.NewLine + "Do you want to save your changes now?",
                    "Unsaved changes detected",
                    MessageBoxButtons.YesNo);

                if (res == DialogResult.Yes)
                {
                    SaveLeadReminder();
                    // A successful save rebinds the editor; if it is still bound to the same
                    // object, the save did not go through and the edits are kept.
                    if (ReferenceEquals(selectedReminderBindingSource.DataSource, selectedReminder))
                    {
                        return;
                    }
                }
            }

            // Update selected reminder and lead infomation
            if (lstReminders.SelectedItems.Count > 0)
            {
                // A fresh server copy, not the list item itself, is bound, so edits never touch
                // list items and the next comparison has a separate object to check.
                selectedReminderBindingSource.DataSource =
                    QRFrontDoor.QRFrontDoorClient.GetLeadReminderById(
                        QRGlobals.agency.QRId, ((QRFrontDoor.LeadReminder)lstReminders.SelectedItem).Id);

                var webLead = QRFrontDoor.QRFrontDoorClient.GetWebLeadById(
                    ((QRFrontDoor.LeadReminder)selectedReminderBindingSource.DataSource).Lead_Id);

                // With both name parts empty this shows a single space.
                lblLeadName.Text = webLead.NameFirst + " " + webLead.NameLast;
            }
            else
            {
                lblLeadName.Text = String.Empty;
            }
        }

        private void SaveLeadReminder()
        {
            QRFrontDoor.LeadReminder leadReminderToSave;

            // The three checks run in order and only the first failing one shows its message; none
            // of the failing branches saves.
            if (String.IsNullOrWhiteSpace(txtReminderDate.Text))
            {
                MessageBox.Show(new Form { TopMost = true }, "Reminder Date is blank. Please enter a valid date.", "Missing Date", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!CF.IsDate(txtReminderDate.Text))
            {
                MessageBox.Show(new Form { TopMost = true }, "Reminder Date in not in a valid format. Please enter date as yyyy-MM-dd.", "Invalid Date", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (CF.DateIsPast(txtReminderDate.Text) && CF.GetDaysDifferenceFromDate(txtReminderDate.Text) < 0)
            {
                MessageBox.Show(new Form { TopMost = true }, "Reminder Date is in the Past. Please enter a future date for the reminder.", "Past Date", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Convert date back to standard format
                txtReminderDate.Text = DateTime.Parse(txtReminderDate.Text).ToString("yyyy-MM-dd");

                leadReminderToSave = (QRFrontDoor.LeadReminder)selectedReminderBindingSource.DataSource;
                if (leadReminderToSave.Id == 0)
                {
                    // Insert
                    var newId = QRFrontDoor.QRFrontDoorClient.AddLeadReminder(QRGlobals.agency.QRId, leadReminderToSave);
                    // A returned Id of 0 counts as a failed insert; the editor keeps the unsaved
                    // object and its Id stays 0.
                    if (newId == 0)
                    {
                        MessageBox.Show(this, "There was in issue adding the new reminder, please confirm all the fields and try again. If the issue persist, contact BelmeRo Support.", "Failed to Save New Reminder");
                        return;
                    }
                    // Storing the new Id lets the refetch below load the record just inserted.
                    leadReminderToSave.Id = newId;
                }
                else
                {
                    // Update
                    var wasUpdated = QRFrontDoor.QRFrontDoorClient.UpdateLeadReminder(QRGlobals.agency.QRId, leadReminderToSave);
                    if (!wasUpdated)
                    {
                        MessageBox.Show(this, "There was in issue updating the reminder information, please confirm all the fields and try again. If the issue persist, contact BelmeRo Support.", "Failed to Update Reminder");
                        return;
                    }
                }

                // Update the data source and make sure still showing updated info
                UpdateRemindersDataSource();
                // The editor gets a fresh server copy, so a later comparison finds no difference.
                selectedReminderBindingSource.DataSource = QRFrontDoor.QRFrontDoorClient.GetLeadReminderById(QRGlobals.agency.QRId, leadReminderToSave.Id);
                // Selects the first list item whose message matches the saved one, so with
                // duplicate messages the earliest-dated match wins; if none matches, First throws
                // InvalidOperationException. The selection runs the selection handler, which
                // reloads the reminder and the lead name.
                lstReminders.SetSelected(lstReminders.Items.IndexOf(lstReminders.Items.Cast<QRFrontDoor.LeadReminder>().First(x => x.ReminderMessage == leadReminderToSave.ReminderMessage)),
                                         true);
            }
        }

        private void btnOpenLead_Click(object sender, EventArgs e)
        {
            RaiseLoadLeadEvent();
        }

        /// <summary>
        /// Raised only by the "Open Lead" button and only when the bound reminder has a nonzero
        /// Lead_Id; subscribers receive that id.
        /// </summary>
        public event EventHandler<LoadLeadArgs> LoadLead;

        private void RaiseLoadLeadEvent()
        {
            var reminder = (QRFrontDoor.LeadReminder)selectedReminderBindingSource.DataSource;
            if (reminder.Lead_Id != 0)
            {
                LoadLead?.Invoke(this, new LoadLeadArgs(reminder.Lead_Id));
            }
        }

        private void btnRemoveReminder_Click(object sender, EventArgs e)
        {
            // Call delete
            var reminder = (QRFrontDoor.LeadReminder)selectedReminderBindingSource.DataSource;
            // Id 0 means the editor still holds the blank or unsaved reminder, so there is nothing
            // on the server to delete.
            if (reminder.Id == 0)
            {
                MessageBox.Show("Please select the reminder you would like to delete", "No Reminders Selected");
                return;
            }

            var wasDeleted = QRFrontDoor.QRFrontDoorClient.DeleteLeadReminder(
                    QRGlobals.agency.QRId, reminder.Id);

            if (!wasDeleted)
            {
                MessageBox.Show(this, "There was in issue deleting the reminder. Please try again. If the issue persist, contact BelmeRo Support.", "Failed to Delete Reminder");
                return;
            }

            // Update the data source and reset the binded reminder
            UpdateRemindersDataSource();
            // The editor is reset before clearing the selection, so if that fires the selection
            // handler it compares the blank reminder and, finding no items selected, blanks the
            // lead name.
            selectedReminderBindingSource.DataSource = new QRFrontDoor.LeadReminder();
            lstReminders.ClearSelected(); // Make sure the old reminder is not still selected in list box
        }

        private void btnUpdateReminder_Click(object sender, EventArgs e)
        {
            // Save changes
            SaveLeadReminder();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the SelectedIndexChanged subscription made here is the one
        /// UpdateRemindersDataSource detaches and reattaches around each rebind.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstReminders = new ListBox();
            this.btnOpenLead = new Button();
            this.txtReminderMessage = new TextBox();
            this.txtReminderDate = new TextBox();
            this.lblReminderDate = new Label();
            this.lblReminderMessage = new Label();
            this.btnRemoveReminder = new Button();
            this.btnUpdateReminder = new Button();
            this.lblReminders = new Label();
            this.lblLeadInfo = new Label();
            this.lblLeadName = new Label();
            this.SuspendLayout();
            // 
            // lstReminders
            // 
            this.lstReminders.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstReminders.FormattingEnabled = true;
            this.lstReminders.ItemHeight = 19;
            this.lstReminders.Location = new Point(12, 37);
            this.lstReminders.Name = "lstReminders";
            this.lstReminders.Size = new Size(187, 232);
            this.lstReminders.TabIndex = 0;
            this.lstReminders.SelectedIndexChanged += new EventHandler(this.lstReminders_SelectedIndexChanged);
            // 
            // btnOpenLead
            // 
            this.btnOpenLead.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenLead.Location = new Point(473, 241);
            this.btnOpenLead.Name = "btnOpenLead";
            this.btnOpenLead.Size = new Size(101, 28);
            this.btnOpenLead.TabIndex = 1;
            this.btnOpenLead.Text = "Open Lead";
            this.btnOpenLead.UseVisualStyleBackColor = true;
            this.btnOpenLead.Click += new EventHandler(this.btnOpenLead_Click);
            // 
            // txtReminderMessage
            // 
            this.txtReminderMessage.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtReminderMessage.Location = new Point(219, 109);
            this.txtReminderMessage.Multiline = true;
            this.txtReminderMessage.Name = "txtReminderMessage";
            this.txtReminderMessage.Size = new Size(355, 122);
            this.txtReminderMessage.TabIndex = 2;
            // 
            // txtReminderDate
            // 
            this.txtReminderDate.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtReminderDate.Location = new Point(331, 9);
            this.txtReminderDate.Name = "txtReminderDate";
            this.txtReminderDate.Size = new Size(243, 27);
            this.txtReminderDate.TabIndex = 3;
            // 
            // lblReminderDate
            // 
            this.lblReminderDate.AutoSize = true;
            this.lblReminderDate.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblReminderDate.Location = new Point(215, 12);
            this.lblReminderDate.Margin = new Padding(3);
            this.lblReminderDate.Name = "lblReminderDate";
            this.lblReminderDate.Size = new Size(110, 19);
            this.lblReminderDate.TabIndex = 4;
            this.lblReminderDate.Text = "Reminder Date:";
            // 
            // lblReminderMessage
            // 
            this.lblReminderMessage.AutoSize = true;
            this.lblReminderMessage.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblReminderMessage.Location = new Point(215, 84);
            this.lblReminderMessage.Margin = new Padding(3);
            this.lblReminderMessage.Name = "lblReminderMessage";
            this.lblReminderMessage.Size = new Size(138, 19);
            this.lblReminderMessage.TabIndex = 6;
            this.lblReminderMessage.Text = "Reminder Message:";
            // 
            // btnRemoveReminder
            // 
            this.btnRemoveReminder.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveReminder.Location = new Point(218, 241);
            this.btnRemoveReminder.Name = "btnRemoveReminder";
            this.btnRemoveReminder.Size = new Size(107, 28);
            this.btnRemoveReminder.TabIndex = 7;
            this.btnRemoveReminder.Text = "Delete Reminder";
            this.btnRemoveReminder.UseVisualStyleBackColor = true;
            this.btnRemoveReminder.Click += new EventHandler(this.btnRemoveReminder_Click);
            // 
            // btnUpdateReminder
            // 
            this.btnUpdateReminder.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateReminder.Location = new Point(352, 241);
            this.btnUpdateReminder.Name = "btnUpdateReminder";
            this.btnUpdateReminder.Size = new Size(105, 28);
            this.btnUpdateReminder.TabIndex = 9;
            this.btnUpdateReminder.Text = "Update Reminder";
            this.btnUpdateReminder.UseVisualStyleBackColor = true;
            this.btnUpdateReminder.Click += new EventHandler(this.btnUpdateReminder_Click);
            // 
            // lblReminders
            // 
            this.lblReminders.AutoSize = true;
            this.lblReminders.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblReminders.Location = new Point(12, 12);
            this.lblReminders.Margin = new Padding(3);
            this.lblReminders.Name = "lblReminders";
            this.lblReminders.Size = new Size(78, 19);
            this.lblReminders.TabIndex = 10;
            this.lblReminders.Text = "Reminders";
            // 
            // lblLeadInfo
            // 
            this.lblLeadInfo.AutoSize = true;
            this.lblLeadInfo.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLeadInfo.Location = new Point(215, 49);
            this.lblLeadInfo.Margin = new Padding(3);
            this.lblLeadInfo.Name = "lblLeadInfo";
            this.lblLeadInfo.Size = new Size(86, 19);
            this.lblLeadInfo.TabIndex = 11;
            this.lblLeadInfo.Text = "Lead Name:";
            // 
            // lblLeadName
            // 
            this.lblLeadName.AutoSize = true;
            this.lblLeadName.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLeadName.Location = new Point(331, 49);
            this.lblLeadName.Margin = new Padding(3);
            this.lblLeadName.Name = "lblLeadName";
            this.lblLeadName.Size = new Size(158, 19);
            this.lblLeadName.TabIndex = 12;
            this.lblLeadName.Text = "Lead Name Goes Here";
            // 
            // FormReminders
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightBlue;
            this.ClientSize = new Size(586, 281);
            this.Controls.Add(this.lblLeadName);
            this.Controls.Add(this.lblLeadInfo);
            this.Controls.Add(this.lblReminders);
            this.Controls.Add(this.btnUpdateReminder);
            this.Controls.Add(this.btnRemoveReminder);
            this.Controls.Add(this.lblReminderMessage);
            this.Controls.Add(this.lblReminderDate);
            this.Controls.Add(this.txtReminderDate);
            this.Controls.Add(this.txtReminderMessage);
            this.Controls.Add(this.btnOpenLead);
            this.Controls.Add(this.lstReminders);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReminders";
            this.Text = "Reminder Alerts";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
