using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyviRix;
using CyviRix.EllaNia;
using Xunit;

namespace BelmeRo.Tests
{
    // BelmeRo Admin > User Manager on the main window (the MainWindow fixture: the sample agency, whose admin password is
    // in its agency.json, and its agent signed in). The dialogs are modal: each click that opens one runs on the window's
    // thread without being waited for, and the dialog is driven from here once it is up.
    public class UserManagerTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public UserManagerTests(MainWindow m)
        {
            this.m = m;
        }

        // Starts a step on the window's thread (one that opens a modal dialog); the event is set when it has ended.
        private ManualResetEventSlim Begin(Action step)
        {
            ManualResetEventSlim done = new ManualResetEventSlim();
            m.Window.BeginInvoke((Action)(() => { try { step(); } finally { done.Set(); } }));
            return done;
        }

        private T WaitFor<T>() where T : Form
        {
            for (int i = 0; i < 600; i++)
            {
                T form = (T)m.Window.Invoke((Func<T>)(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)));
                if (form != null)
                {
                    Thread.Sleep(300);
                    return form;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException(typeof(T).Name + " did not open");
        }

        private void On(Action step)
        {
            m.Window.Invoke(step);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        // Ticking "Manage BelmeRo Users" for oneself asks for the agency admin password: a wrong one is refused and the box
        // unticked; the right one opens the admin view, and the agent is saved as a user manager. A new user added there is
        // listed, and signs in (File > Logged in as) with the password given; an unsaved tick of one of its permissions is
        // asked about when another user is selected.
        [Fact]
        public void AUserAddedInTheUserManagerIsListedAndSignsIn()
        {
            AgencyUser agent = QRGlobals.User;
            try
            {
                ManualResetEventSlim closed = Begin(() => m.Call("userManagerToolStripMenuItem_Click", m.Window, EventArgs.Empty));
                FormAgencyUserManager manager = WaitFor<FormAgencyUserManager>();
                CheckBox userManager = Find<CheckBox>(manager, "chkUserManager");

                foreach (string password in new[] { "wrong-password", "sample-admin-password" })
                {
                    lock (m.Captions) m.Captions.Clear();
                    ManualResetEventSlim ticked = Begin(() => userManager.Checked = true);
                    FormTextBox prompt = WaitFor<FormTextBox>();
                    On(() => { prompt.txtEntry.Text = password; prompt.btnDone.PerformClick(); });
                    Assert.True(ticked.Wait(TimeSpan.FromMinutes(1)));
                    bool wrong = password == "wrong-password";
                    lock (m.Captions) Assert.Equal(wrong, m.Captions.Contains("Admin Password"));
                    Assert.Equal(!wrong, userManager.Checked);
                }
                Assert.Equal(new[] { "Success" }, m.Run(() => Find<Button>(manager, "btnSaveUser").PerformClick()));

                string[] values = { "Second Agent", "second@sample-agency.test", "second-password", "second-password" };
                string[] boxes = { "txtName", "txtEmail", "txtNewPassword", "txtConfirmNewPassword" };
                Assert.Equal(new[] { "Success" }, m.Run(() =>
                {
                    Find<Button>(manager, "btnNewUser").PerformClick();
                    for (int i = 0; i < boxes.Length; i++) Find<TextBox>(manager, boxes[i]).Text = values[i];
                    Find<Button>(manager, "btnSaveUser").PerformClick();
                }));
                string[] listed = null;
                On(() => listed = Find<ListBox>(manager, "lstUsers").Items.Cast<AgencyUser>().Select(u => u.EmailAddress).ToArray());
                Assert.Equal(new[] { "agent@sample-agency.test", "second@sample-agency.test" }, listed);

                // Ticking only the agency-logo box of the new user and then selecting another user asks to save the change
                // (answered Yes), so it is kept.
                List<string> asked = m.Run(() =>
                {
                    Find<CheckBox>(manager, "chkManageAgencyLogo").Checked = true;
                    Find<ListBox>(manager, "lstUsers").SelectedIndex = 0;
                });
                On(() => manager.Close());
                Assert.True(closed.Wait(TimeSpan.FromMinutes(1)));
                Assert.Equal(new[] { "Unsaved changes detected", "Success" }, asked);
                Assert.True(QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, "second@sample-agency.test").CanManageAgencyLogo);
                Assert.True(QRGlobals.User.CanManageBelmeRoUsers);

                ManualResetEventSlim signedIn = Begin(() => m.Call("mnuLoggedInAs_Click", m.Window, EventArgs.Empty));
                FormQRDatabaseLogin login = WaitFor<FormQRDatabaseLogin>();
                On(() =>
                {
                    Find<TextBox>(login, "txtLoginEmail").Text = "second@sample-agency.test";
                    Find<TextBox>(login, "txtQRCloudPassword").Text = "second-password";
                    Find<Button>(login, "btnQRCloudLogin").PerformClick();
                });
                Assert.True(signedIn.Wait(TimeSpan.FromMinutes(1)));
                Assert.Equal("second@sample-agency.test", QRGlobals.User.EmailAddress);
                Assert.Equal("Second Agent", QRGlobals.User.Name);
            }
            finally
            {
                QRGlobals.User = agent;
            }
        }
    }
}
