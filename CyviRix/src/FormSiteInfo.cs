/*
 * Shows a one-line status strip above a browser window, writing each message it displays to a log,
 * and lets the home, auto and flood variants add a manual quote from it. The base constructor
 * taking a main form hides and disables the Add and Cancel Quote buttons. The subclasses instead
 * run the parameterless base constructor, which keeps the designer's hidden state, and show both
 * buttons only when neither hands-free nor the quote bot is running. Add is wired to the virtual
 * BtnAdd_Click, so each subclass's override opens its own modal quote form. Cancel Quote only sets
 * QRGlobals.CancelQuoting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormSiteInfo : Form
    {
        /// <summary>
        /// Set by every constructor except the parameterless one. AddManualQuote and the auto and
        /// flood quote forms receive it.
        /// </summary>
        protected FormQuoteRush mainForm;
        /// <summary>
        /// Used in the title. In the home subclass it is cut to the part after the first underscore
        /// before it becomes the quote's SiteName.
        /// </summary>
        protected string siteName;
        public Label lblInfo;
        protected Button btnAdd;
        protected Button btnCancelQuote;
        private IContainer components = null;

        public FormSiteInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Defaults let callers pass only what they have. With no site name, the designer title
        /// "Info Box" stays.
        /// </summary>
        public FormSiteInfo(FormQuoteRush MainForm = null, string SiteName = null)
        {
            InitializeComponent();
            mainForm = MainForm;
            siteName = SiteName;
            CF.DisableAndHideControl(btnAdd);
            CF.DisableAndHideControl(btnCancelQuote);
            if (!string.IsNullOrEmpty(siteName))
                Text = "Site Info - " + siteName;
        }
        /// <summary>
        /// Yellow marks that user input is needed. Control.Update() has a different signature, so
        /// this is an overload and does not hide it. False when the box could not be shown.
        /// </summary>
        public bool Update(IntPtr IntPtr, string NewInfoText, string logFileName = QRGlobals.LogFileName, bool UserInputNeeded = false, bool showXClose = true, bool addExtraNewLine = true,
            bool allowClickThrough = false, bool isInformational = false, bool pauseBefore = false, bool stopUpdate = false, bool updateHist = false, bool ControlBoxes = false)
        {
            // A prompt the user must answer (pause first, stop, let clicks reach the site, close
            // box) is shown as needing input.
            if (pauseBefore)
                CF.WaitUsingTicks(1);
            UserInputNeeded = UserInputNeeded || isInformational || stopUpdate || allowClickThrough || pauseBefore || ControlBoxes;
            // showXClose false takes the close box away (while the site is set up); ControlBoxes
            // always shows it.
            if (this.ControlBox != (showXClose || ControlBoxes))
                this.ControlBox = showXClose || ControlBoxes;
            if (UserInputNeeded)
                BackColor = Color.Yellow;
            else
                BackColor = Color.DeepSkyBlue;

            // Returns false only if writing the log or showing the form throws. Errors while
            // placing the box or setting its text are swallowed, and the method still returns
            // true.
            try
            {
                Logging.writeLog(NewInfoText, logFileName);
                this.TopMost = !allowClickThrough;
                this.Visible = true;
            }
            catch
            {
                return false;
            }

            // With no window handle, left and top stay 0, so the box sits at the top-left of the
            // screen.
            int left = 0;
            int top = 0;
            try
            {
                if (IntPtr != IntPtr.Zero)
                {
                    GetCoordinates.RECT rct = new GetCoordinates.RECT();
                    GetCoordinates.GetWindowRect(IntPtr, ref rct);
                    // Centres the box horizontally on the window's top edge. For a window from
                    // x=100 to x=1100 and a form width of 609, left = 100 + (500 - 304) = 296,
                    // using integer halves.
                    left = rct.Left + (((rct.Right - rct.Left) / 2) - (this.Width / 2));
                    top = rct.Top;
                }
                // Reset to black because the designer sets this label's text to white.
                lblInfo.ForeColor = System.Drawing.Color.Black;
                // With updateHist the earlier text stays above the new line, a blank line between
                // them unless addExtraNewLine is false.
                if (updateHist && !string.IsNullOrEmpty(lblInfo.Text) && lblInfo.Text != "...")
                    NewInfoText = lblInfo.Text + Environment.NewLine + (addExtraNewLine ? Environment.NewLine : "") + NewInfoText;
                // The designer placeholder "..." is never kept as history. With old text "A", new
                // text "B" and the extra newline on, the label reads A, an empty line, then B.
                lblInfo.Text = NewInfoText;
                this.Refresh();
                this.Left = left;
                this.Top = top;
            }
            catch
            {
            }

            CF.WaitUsingTicks(0.1);      // needed to get the color change and location to work
            return true;
        }

        /// <summary>
        /// The base constructors leave btnAdd hidden and disabled. Subclasses that show the button
        /// override this method, and virtual dispatch sends the click to their version.
        /// </summary>
        protected virtual void BtnAdd_Click(object sender, EventArgs e)
        {
            throw new InvalidOperationException("You cannot add anything at this time");
        }

        private void btnCancelQuote_Click(object sender, EventArgs e)
        {
            // Only sets the shared flag. The strip itself stays open.
            QRGlobals.CancelQuoting = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnAdd = new Button();
            this.btnCancelQuote = new Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = DockStyle.Fill;
            this.lblInfo.Enabled = false;
            this.lblInfo.Font = new Font("Times New Roman", 12F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = Color.White;
            this.lblInfo.Location = new Point(0, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(484, 39);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "...";
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.Dock = DockStyle.Right;
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new Point(484, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(70, 39);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new EventHandler(this.BtnAdd_Click);
            // 
            // btnCancelQuote
            // 
            this.btnCancelQuote.Dock = DockStyle.Right;
            this.btnCancelQuote.Enabled = false;
            this.btnCancelQuote.Location = new Point(554, 0);
            this.btnCancelQuote.Name = "btnCancelQuote";
            this.btnCancelQuote.Size = new Size(55, 39);
            this.btnCancelQuote.TabIndex = 5;
            this.btnCancelQuote.Text = "Cancel Quote";
            this.btnCancelQuote.UseVisualStyleBackColor = true;
            this.btnCancelQuote.Visible = false;
            this.btnCancelQuote.Click += new EventHandler(this.btnCancelQuote_Click);
            // 
            // FormSiteInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.DeepSkyBlue;
            this.ClientSize = new Size(609, 39);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancelQuote);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSiteInfo";
            this.ShowInTaskbar = false;
            this.Text = "Info Box";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class FormSiteInfoHome : FormSiteInfo
    {
        /// <summary>
        /// Implicitly runs the parameterless base constructor, so InitializeComponent has already
        /// built btnAdd and btnCancelQuote, hidden and disabled, before they are relabelled and
        /// shown here.
        /// </summary>
        public FormSiteInfoHome(FormQuoteRush MainForm = null, string SiteName = null)
        {
            mainForm = MainForm;
            siteName = SiteName;
            btnAdd.Text = "Add Quote";
            if (!QRGlobals.HandsFreeRunning && !QRGlobals.QuoteBotRunning)
            {
                CF.EnableAndShowControl(btnAdd);
                CF.EnableAndShowControl(btnCancelQuote);
            }

            if (!string.IsNullOrEmpty(siteName))
                Text = "Site Info - " + siteName;
        }

        protected override void BtnAdd_Click(object sender, EventArgs e)
        {
            // Any failure, including the agent lookup or the quote form itself, is swallowed with
            // no message.
            try
            {
                int agencyUserId;
                
                // The quote goes to the selected agent, looked up on the server by email address,
                // when multi-user or submitter credentials are on and an agent is chosen.
                // Otherwise it goes to the signed-in user.
                if ((QRGlobals.MultiUser || QRGlobals.UseSubmittersCredentials) && !string.IsNullOrWhiteSpace(QRGlobals.SelectedAgent))
                    agencyUserId = QRFrontDoor.QRFrontDoorClient.GetAgencyUserByEmailAddress(QRGlobals.agency.QRId, QRGlobals.SelectedAgent).Id;
                else
                    agencyUserId = QRGlobals.User.Id;

                if (!string.IsNullOrEmpty(siteName))
                {
                    // Drops the part before the first underscore and joins the rest with spaces,
                    // so "X_Home_Plus" becomes "Home Plus ", whose trailing space AddManualQuote
                    // trims. The field itself is overwritten, so a later click finds no underscore
                    // and leaves the name as it is.
                    if (siteName.Contains("_"))
                    {
                        string[] sp = siteName.Split('_');
                        if (sp.Length > 1)
                        {
                            siteName = "";
                            for (int i = 1; i < sp.Length; i++)
                            {
                                siteName = siteName + sp[i] + " ";
                            }
                        }
                    }
                }

                AddManualQuote(mainForm, siteName, agencyUserId);
            }
            catch
            { }
        }

        /// <summary>
        /// Opens the manual home quote form for the current lead, the quote made for the user userId (the quoting
        /// user: the selected agent or the signed-in user); the Overview's Add Quote comes here too.
        /// </summary>
        internal static void AddManualQuote(FormQuoteRush mainForm, string siteName, int userId)
        {
            // Coverages and deductibles are copied from the current property in QRGlobals.ho, so
            // the manual form opens already filled. AgencyUser_Id always comes from the signed-in
            // user, even when User_Id is the selected agent.
            PropertyQuote pq = new PropertyQuote()
            {
                Property_Id = QRGlobals.ho.Id,
                User_Id = userId,
                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                DatabaseName = QRGlobals.agency.DatabaseName,
                ExecutionType = ExecutionType.ManualEntry,
                SiteName = siteName?.Trim(),

                CoverageA = QRGlobals.ho.CoverageA,
                CoverageB = QRGlobals.ho.CoverageB,
                CoverageC = QRGlobals.ho.CoverageC,
                CoverageD = QRGlobals.ho.CoverageD,
                CoverageE = QRGlobals.ho.CoverageE,
                CoverageF = QRGlobals.ho.CoverageF,

                AllOtherPerils = QRGlobals.ho.AllOtherPerilsDeductible,
                HurricaneDeductible = QRGlobals.ho.HurricaneDeductible,
                WindHailDeductible = QRGlobals.ho.WindHailDeductible,
                NamedStormDeductible = QRGlobals.ho.NamedStormDeductible,
                OptionalPersonalPropertyReplacementCost = QRGlobals.ho.OptionalPersonalPropertyReplacementCost,
                AdditionalLawOrdinance = QRGlobals.ho.AdditionalLawOrdinance,
                HaveWindMit = QRGlobals.ho.HaveWindMitForm
            };
            using (FormPropertyQuote fpq2 = new FormPropertyQuote(pq, QRGlobals.ho.State, QRGlobals.ho.FormType))
            {
                // The subscription lets the quote form pass the finished quote to the main form's
                // handler. ShowDialog blocks until that form closes, and using then disposes it.
                fpq2.AddPropertyQuoteToMainForm += new EventHandler<AddPropertyQuoteArgs>(mainForm.AddPropertyQuoteEventHandler);
                fpq2.StartPosition = FormStartPosition.CenterScreen;
                fpq2.ShowDialog();
            }
        }
    }

    public class FormSiteInfoAuto : FormSiteInfo
    {
        public FormSiteInfoAuto(FormQuoteRush MainForm = null, string SiteName = null)
        {
            mainForm = MainForm;
            siteName = SiteName;
            btnAdd.Text = "Add Quote";
            if (!QRGlobals.HandsFreeRunning && !QRGlobals.QuoteBotRunning)
            {
                CF.EnableAndShowControl(btnAdd);
                CF.EnableAndShowControl(btnCancelQuote);
            }

            if (!string.IsNullOrEmpty(siteName))
                Text = "Site Info - " + siteName;
        }

        protected override void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the auto quote form modally for the main form. Errors are swallowed, as in
                // the home version.
                using (FormQuoteAuto fqa = new FormQuoteAuto(mainForm) { StartPosition = FormStartPosition.CenterScreen })
                {
                    fqa.ShowDialog();
                }
            }
            catch
            { }
        }
    }

    public class FormSiteInfoFlood : FormSiteInfo
    {
        public FormSiteInfoFlood(FormQuoteRush MainForm = null, string SiteName = null)
        {
            mainForm = MainForm;
            siteName = SiteName;
            btnAdd.Text = "Add Quote";
            if (!QRGlobals.HandsFreeRunning && !QRGlobals.QuoteBotRunning)
            {
                CF.EnableAndShowControl(btnAdd);
                CF.EnableAndShowControl(btnCancelQuote);
            }

            if (!string.IsNullOrEmpty(siteName))
                Text = "Site Info - " + siteName;
        }

        protected override void BtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the flood quote form modally for the main form. Errors are swallowed here
                // too.
                using (FormQuoteUpdateFlood fqf = new FormQuoteUpdateFlood(mainForm) { StartPosition = FormStartPosition.CenterScreen })
                {
                    fqf.ShowDialog();
                }
            }
            catch
            { }
        }
    }
}
