/*
 * Shows and edits how quote summaries are produced for the signed-in agency user. The Load handler
 * pulls the stored record, the local print settings and the agency's logo sizes into the controls,
 * and shows the local logo file if one exists. Upload and Remove change the local CompanyLogo.jpg
 * and the remote logo at once, while every other edit stays in the controls until Save writes it
 * out. The picture box image and the savePic flag are the state Save reads to decide whether to
 * delete, rewrite or leave the local logo file. The radio button handlers only change which
 * PDF-detail check boxes are visible.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// This is the quote summary settings dialog. The print type and layout flag go to the local
    /// client settings XML file. Text, colour and display flags go to the remote service per agency
    /// user, and the logo and its size go to the remote service per agency.
    /// </summary>
    public class FormQuoteSummarySettings : System.Windows.Forms.Form
    {
        #region variables

        private FormBelmeRo mainForm;
        /// <summary>
        /// This is true only after an upload in this session, so Save does not rewrite an unchanged
        /// logo.
        /// </summary>
        private bool savePic = false;
        #endregion


        #region constructors

        /// <summary>
        /// InitializeComponent runs first so every control exists before the field is set; the Load
        /// handler it wires up runs later, when the form is shown.
        /// </summary>
        public FormQuoteSummarySettings(FormBelmeRo MainForm)
        {
            InitializeComponent();
            mainForm = MainForm;
        }

        #endregion


        #region primary procedures

        private void FormClientSettings_Load(object sender, EventArgs e)
        {
            // Any failure here, including a non-numeric logo size or a bad colour string, is
            // swallowed. The remaining controls then keep their designer defaults: PDF - Concise,
            // height 4 and width 6.
            try
            {
                // This call is the first step in the try, so if it fails every control keeps its
                // designer value. Save fetches the same record again with the same id string.
                QRFrontDoor.QuoteSummarySettings qsSetting = QRFrontDoor.QRFrontDoorClient.GetQuoteSummarySettings(QRGlobals.User.AgencyUser_Id.ToString());
                // A fresh load starts with no pending logo to save.
                savePic = false;

                txtDisclaimer.Text = qsSetting.Disclaimer;
                txtIntro.Text = qsSetting.Intro;

                // The web-printing flag is checked before PrintDocType, so it wins when both are
                // set. Any other or missing PrintDocType falls through to PDF - Detailed.
                if (XMLClass.GetBooleanNodeValue(QRGlobals.ClientSettingsFile, "Details/EnableWebBasedPrinting"))
                {
                    rdoWebPrint.Checked = true;
                    chkOriginalInfoLayout.Visible = false;
                }
                else if (XMLClass.GetNodeValue(QRGlobals.ClientSettingsFile, "Details", "PrintDocType") == "DOCX")
                {
                    rdoPrintDocx.Checked = true;
                    chkOriginalInfoLayout.Visible = false;
                }
                else if (XMLClass.GetNodeValue(QRGlobals.ClientSettingsFile, "Details", "PrintDocType") == "PDFOld")
                {
                    rdoPrintPDFOld.Checked = true;
                    chkOriginalInfoLayout.Visible = true;
                }
                else
                {
                    rdoPrintPDF.Checked = true;
                    chkShowQuoteDesc.Visible = true;
                    chkHideEndorsements.Visible = true;
                }

                // These flags are set whether or not their check boxes are visible, so a hidden
                // option keeps its stored value and Save sends it back unchanged.
                chkRemoveQRURL.Checked = qsSetting.HideBelmeRoURL;
                chkHideWordDisclaimer.Checked = qsSetting.HideDisclaimerHeader;
                chkShowCurrentPrem.Checked = qsSetting.ShowCurrentPremium;
                chkShowQuoteDesc.Checked = qsSetting.ShowDescription;
                chkHideEndorsements.Checked = qsSetting.HideEndorsements;
                chkOriginalInfoLayout.Checked = qsSetting.UseOldInfoLayout;

                // ColorTranslator.FromHtml accepts "#RRGGBB" and named colours, which matches what
                // HexConverter writes back.
                if (!string.IsNullOrEmpty(qsSetting.PrimaryColor))
                    pnlRoundedSectionColor.BackColor = ColorTranslator.FromHtml(qsSetting.PrimaryColor);

                // Index 0 is read as height and index 1 as width, the same order Save uses when it
                // sends them back. An array with fewer than two entries throws here, and the catch
                // below swallows it.
                string[] logoSizes = QRFrontDoor.QRFrontDoorClient.LogoSizesFromAgencyDatabase(QRGlobals.agency.QRId);

                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum
                // (1 to 9 here), so stored sizes are clamped first. For example "12" becomes 9,
                // "0.5" becomes 1, and an empty value becomes 3.5.
                if (!string.IsNullOrEmpty(logoSizes[0]) && Convert.ToDecimal(logoSizes[0]) < numLogoSizeHeight.Minimum)
                    numLogoSizeHeight.Value = numLogoSizeHeight.Minimum;
                else if (!string.IsNullOrEmpty(logoSizes[0]) && Convert.ToDecimal(logoSizes[0]) > numLogoSizeHeight.Maximum)
                    numLogoSizeHeight.Value = numLogoSizeHeight.Maximum;
                else
                    numLogoSizeHeight.Value = GetDecimal(logoSizes[0], 3.5);
                
                // The same clamp is applied to width. An empty value falls back to 7, and "15"
                // becomes 9.
                if (!string.IsNullOrEmpty(logoSizes[1]) && Convert.ToDecimal(logoSizes[1]) < numLogoSizeWidth.Minimum)
                    numLogoSizeWidth.Value = numLogoSizeWidth.Minimum;
                else if (!string.IsNullOrEmpty(logoSizes[1]) && Convert.ToDecimal(logoSizes[1]) > numLogoSizeWidth.Maximum)
                    numLogoSizeWidth.Value = numLogoSizeWidth.Maximum;
                else
                    numLogoSizeWidth.Value = GetDecimal(logoSizes[1], 7);

                // The logo is shown only from the local file; nothing is fetched from the remote
                // service. This is the last step in the try, so any earlier exception also leaves
                // the picture box empty.
                if (File.Exists(QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg"))
                {
                    LoadImage();
                }
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// This drops alpha. For example Color.FromArgb(255, 128, 0) becomes "#FF8000".
        /// </summary>
        private static string HexConverter(System.Drawing.Color c)
        {
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        /// <summary>
        /// Color.FromArgb(255, 128, 0) gives "RGB(255,128,0)". Alpha is dropped here too.
        /// </summary>
        private static string RGBConverter(System.Drawing.Color c)
        {
            return "RGB(" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";
        }

        /// <summary>
        /// Empty or null input returns Default. Non-numeric input makes Convert.ToDecimal throw
        /// FormatException, which is left to the caller.
        /// </summary>
        private decimal GetDecimal(string Submitted, double Default)
        {
            // Convert.ToDecimal(string) parses with the current culture, and Save writes the sizes
            // with decimal.ToString, also culture-based, so values stay consistent on one machine.
            // A default of 3.5 converts exactly to 3.5m.
            if (string.IsNullOrEmpty(Submitted)) return Convert.ToDecimal(Default);
            else return Convert.ToDecimal(Submitted);
        }

        /// <summary>
        /// The logo is re-read from an in-memory copy so the picture box does not keep the file on
        /// disk open. GDI+ holds a lock on a file opened with Image.FromFile until that image is
        /// disposed, and upload, remove and save all need to delete or overwrite CompanyLogo.jpg.
        /// </summary>
        private void LoadImage()
        {

            // Steps: decode the file, re-encode it into memory as JPEG, decode that, then copy it
            // into a standalone Bitmap for display.
            using (MemoryStream ms = new MemoryStream())
            {
                Image im = Image.FromFile(QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg");
                im.Save(ms, ImageFormat.Jpeg);
                // The stream is rewound after writing, otherwise FromStream would start reading at
                // its end.
                ms.Position = 0;

                Image img;
                using (Image fromStream = Image.FromStream(ms))
                {
                    // An image made by FromStream needs its stream for its whole life. Copying it
                    // into a new Bitmap detaches it, so the stream and the temporary image can be
                    // disposed.
                    img = new Bitmap(fromStream);
                }
                picbxUploadLogo.SizeMode = PictureBoxSizeMode.StretchImage;
                picbxUploadLogo.Image = img;

                // Disposing the image decoded from disk releases the file lock on CompanyLogo.jpg.
                im.Dispose();
                im = null;
                ms.Flush();
                ms.Dispose();
            }



        }

        /// <summary>
        /// Only users with CanManageAgencyLogo may replace the logo. Others get an explanation and
        /// nothing is changed.
        /// </summary>
        private void btnUploadLogo_Click(object sender, EventArgs e)
        {
            // The permission is checked before the file dialog opens, so an unauthorised user
            // never touches the local or remote logo.
            if (QRGlobals.User.CanManageAgencyLogo == false)
            {
                // The button's own caption is put into the message, so the same text works for
                // Upload and Remove. The sender is cast to Button, and the final argument gives
                // the Help button its target.
                MessageBox.Show(this, "In order to use '" + ((Button)sender).Text + "', your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine +
                    "Manage Agency Logo" + Environment.NewLine + Environment.NewLine +
                    "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')", "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "https://www.screencast.com/t/6LtJ7Dnuia");
                return;
            }
            try
            {
                openFileDialog1.Filter = "image files (*.bmp; *.jpg; *.jpeg; *.png)|*.bmp; *.jpg; *.jpeg; *.png";
                picbxUploadLogo.SizeMode = PictureBoxSizeMode.StretchImage;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The old image is released from the picture box before the file behind it is
                    // deleted.
                    picbxUploadLogo.Image = null;
                    // Only the first selected name is used.
                    if (openFileDialog1.FileNames.Length >= 1)
                    {
                        if (File.Exists(QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg"))
                        {
                            File.Delete(QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg");
                            CF.WaitUsingTicks(1);
                        }
                        string sFile = openFileDialog1.FileNames[0];
                        // The displayed Bitmap is built from the picked source file, not from
                        // CompanyLogo.jpg. Any lock it holds is on the source, so Save can still
                        // overwrite the local copy.
                        picbxUploadLogo.Image = (Image)(new Bitmap(openFileDialog1.FileNames[0]));
                        // Setting this makes Save rewrite the local file from the picture box as
                        // real JPEG data.
                        savePic = true;
                        // The destination was deleted above because File.Copy without overwrite
                        // throws if the file already exists. The copy keeps the source bytes,
                        // whatever their format, under the .jpg name.
                        File.Copy(sFile, QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg");

                        // The remote service always receives JPEG-encoded bytes, even when a BMP
                        // or PNG was picked.
                        Image im = Image.FromFile(sFile);

                        // The bytes are encoded fully in memory so the array sent below is a
                        // complete JPEG.
                        byte[] iArray;
                        using (MemoryStream ms = new MemoryStream())
                        {
                            im.Save(ms, ImageFormat.Jpeg);
                            iArray = ms.ToArray();
                        }

                        // The remote logo is replaced now, not at Save. Closing the form without
                        // saving still leaves the new logo both remotely and in the local file.
                        QRFrontDoor.QRFrontDoorClient.LogoToAgencyDatabase(iArray, QRGlobals.agency.QRId);
                    }
                }
            }
            catch (Exception ee)
            {
                // A new TopMost form is passed as owner so the error box appears above other
                // windows.
                MessageBox.Show(new Form() { TopMost = true }, ee.Message, "Upload Logo Error");
            }
        }

        /// <summary>
        /// The local settings file and local logo are written before the remote calls. If a remote
        /// call fails, the local changes stay, the error is shown, and the form stays open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // AppendXML needs the root "Details" node, so the file is created first when it is
                // missing.
                if (File.Exists(QRGlobals.ClientSettingsFile)==false)
                    XMLClass.CreateXML(QRGlobals.ClientSettingsFile, "Details");

                // Each branch writes both PrintDocType and EnableWebBasedPrinting, so neither key
                // keeps a value from an earlier choice.
                if (rdoWebPrint.Checked == true)
                {
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "EnableWebBasedPrinting", "true");
                    // PrintDocType is blanked so only EnableWebBasedPrinting decides the type on
                    // the next load.
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "PrintDocType", "");
                }
                else if (rdoPrintDocx.Checked == true)
                {
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "PrintDocType", "DOCX");
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "EnableWebBasedPrinting", "false");
                }
                else if (rdoPrintPDFOld.Checked == true)
                {
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "PrintDocType", "PDFOld");
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "EnableWebBasedPrinting", "false");
                }
                else
                {
                    // "PDF" matches neither "DOCX" nor "PDFOld" in the Load handler, so it reloads
                    // as PDF - Detailed through the final else.
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "PrintDocType", "PDF");
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "EnableWebBasedPrinting", "false");
                }
                // This local key is written, but the Load handler sets the check box only from the
                // remote UseOldInfoLayout value.
                if (chkOriginalInfoLayout.Checked == true)
                {
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "OldInfoLayout", "true");
                }
                else
                {
                    XMLClass.AppendXML(QRGlobals.ClientSettingsFile, "Details", "OldInfoLayout", "false");
                }


                // An empty picture box means the user removed the logo, so the local file goes
                // too.
                if (picbxUploadLogo.Image == null)
                {
                    if (File.Exists(QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg"))
                    {
                        File.Delete(QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg");
                    }
                }
                else
                {
                    // Without an upload in this session, savePic is false and the existing local
                    // file is left as it is.
                    if (picbxUploadLogo.Image != null & savePic == true) { picbxUploadLogo.Image.Save(QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg", ImageFormat.Jpeg); }

                }
                // Without the permission the sizes are silently not sent. The Leave handlers are
                // the only warning the user gets.
                if (QRGlobals.User.CanManageAgencyLogo == true) QRFrontDoor.QRFrontDoorClient.LogoSizesToAgencyDatabase(QRGlobals.agency.QRId, numLogoSizeHeight.Value.ToString(), numLogoSizeWidth.Value.ToString());

                // The current record is fetched again so its ids are kept, and the add or update
                // decision below is based on what the server returns.
                QRFrontDoor.QuoteSummarySettings qSetting = QRFrontDoor.QRFrontDoorClient.GetQuoteSummarySettings(QRGlobals.User.AgencyUser_Id.ToString());


                qSetting.Disclaimer = txtDisclaimer.Text;
                qSetting.Intro = txtIntro.Text;
                // If the picker was never used, the panel has no BackColor of its own and reports
                // the colour it inherits, so that colour's RGB is still written.
                qSetting.PrimaryColor = HexConverter(pnlRoundedSectionColor.BackColor);
                qSetting.HideBelmeRoURL = chkRemoveQRURL.Checked;
                qSetting.HideDisclaimerHeader = chkHideWordDisclaimer.Checked;
                qSetting.ShowCurrentPremium = chkShowCurrentPrem.Checked;
                // Hidden check boxes are copied like visible ones; visibility never affects what
                // is saved.
                qSetting.ShowDescription = chkShowQuoteDesc.Checked;
                qSetting.HideEndorsements = chkHideEndorsements.Checked;
                qSetting.UseOldInfoLayout = chkOriginalInfoLayout.Checked;

                // Either id being empty means no stored record exists yet for this user, so a new
                // one is added under the current user's id.
                if (qSetting.QuoteSummarySettings_Id == Guid.Empty || qSetting.AgencyUser_Id == Guid.Empty)
                {
                    // The user id is set only when adding; an update keeps the ids returned by the
                    // fetch above.
                    qSetting.AgencyUser_Id = QRGlobals.User.AgencyUser_Id;
                    QRFrontDoor.QRFrontDoorClient.AddQuoteSummarySettings(qSetting);
                }
                else
                {
                    QRFrontDoor.QRFrontDoorClient.UpdateQuoteSummarySettings(qSetting);
                }

                MessageBox.Show("Settings Saved Successfully", "Save Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The form closes only after every write succeeded.
                Close();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "Error Saving Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The remote logo is cleared only when a local logo file existed. The picture box is
        /// cleared in both cases.
        /// </summary>
        private void btnRemoveLogo_Click(object sender, EventArgs e)
        {
            // The same permission gate as Upload, checked before the confirmation prompt.
            if (QRGlobals.User.CanManageAgencyLogo == false)
            {
                MessageBox.Show(this, "In order to use '" + ((Button)sender).Text + "', your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine +
    "Manage Agency Logo" + Environment.NewLine + Environment.NewLine +
    "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')", "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "https://www.screencast.com/t/6LtJ7Dnuia");
                return;
            }
            // Answering No leaves the file, the remote logo and the picture box untouched.
            if (MessageBox.Show("Do You Want to Remove Logo?", "Question", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (File.Exists(QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg"))
                {
                    File.Delete(QRGlobals.BelmeRoFolder + "\\CompanyLogo.jpg");
                    // The remote logo is cleared at once, not deferred to Save.
                    QRFrontDoor.QRFrontDoorClient.LogoToAgencyDatabase(null, QRGlobals.agency.QRId);
                }

                // A null image is what Save reads as removed, which makes Save delete the local
                // file if it still exists.
                picbxUploadLogo.Image = null;
            }
        }

        /// <summary>
        /// This handler is shared by the Web, DOCX and PDF - Concise radio buttons and hides all
        /// three PDF-detail options.
        /// </summary>
        private void qsTypeDef_Click(object sender, EventArgs e)
        {
            // Only visibility changes. Checked values stay and are still sent by Save.
            chkShowQuoteDesc.Visible = false;
            chkHideEndorsements.Visible = false;
            chkOriginalInfoLayout.Visible = false;
        }

        /// <summary>
        /// This handler is wired only to PDF - Detailed.
        /// </summary>
        private void qsTypePDF_Click(object sender, EventArgs e)
        {
            chkShowQuoteDesc.Visible = true;
            chkHideEndorsements.Visible = true;
            chkOriginalInfoLayout.Visible = true;
        }

        /// <summary>
        /// The chosen colour is kept only on the panel, and Save reads it back from BackColor.
        /// </summary>
        private void pnlColorPicker_Click(object sender, EventArgs e)
        {
            // Cancel leaves the panel colour unchanged.
            DialogResult result = colorDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                pnlRoundedSectionColor.BackColor = colorDialog1.Color;
            }
        }

        /// <summary>
        /// This is a warning only. The value is still editable, but Save skips sending it without
        /// the permission.
        /// </summary>
        private void numLogoSizeHeight_Leave(object sender, EventArgs e)
        {
            // Leave fires every time focus moves off the box, so this warning can appear
            // repeatedly.
            if (QRGlobals.User.CanManageAgencyLogo == false)
            {
                MessageBox.Show(this, "Logo Dimensions will not be saved. Your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine +
                    "Manage Agency Logo" + Environment.NewLine + Environment.NewLine +
                    "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')", "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "https://www.screencast.com/t/6LtJ7Dnuia");
            }
        }

        /// <summary>
        /// Same warning as the height box, raised when focus leaves the width box.
        /// </summary>
        private void numLogoSizeWidth_Leave(object sender, EventArgs e)
        {
            if (QRGlobals.User.CanManageAgencyLogo == false)
            {
                MessageBox.Show(this, "Logo Dimensions will not be saved. Your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine +
                    "Manage Agency Logo" + Environment.NewLine + Environment.NewLine +
                    "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')", "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "https://www.screencast.com/t/6LtJ7Dnuia");
            }
        }


        #endregion //primary procedures


        
        #region component overrides

        /// <summary>
        /// components holds the tooltip, which is the only component created with it as container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Web, DOCX and PDF - Concise share qsTypeDef_Click and PDF -
        /// Detailed uses qsTypePDF_Click. Both size boxes run from 1 to 9 with one decimal place,
        /// and PDF - Concise starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnUploadLogo = new System.Windows.Forms.Button();
            this.picbxUploadLogo = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRemoveLogo = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numLogoSizeWidth = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.numLogoSizeHeight = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoWebPrint = new System.Windows.Forms.RadioButton();
            this.rdoPrintPDF = new System.Windows.Forms.RadioButton();
            this.rdoPrintDocx = new System.Windows.Forms.RadioButton();
            this.rdoPrintPDFOld = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtDisclaimer = new System.Windows.Forms.TextBox();
            this.chkRemoveQRURL = new System.Windows.Forms.CheckBox();
            this.chkHideWordDisclaimer = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtIntro = new System.Windows.Forms.TextBox();
            this.lblColorPicker = new System.Windows.Forms.Label();
            this.pnlRoundedSectionColor = new System.Windows.Forms.Panel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.gbxQuoteSummaryPreferences = new System.Windows.Forms.GroupBox();
            this.chkOriginalInfoLayout = new System.Windows.Forms.CheckBox();
            this.chkHideEndorsements = new System.Windows.Forms.CheckBox();
            this.chkShowQuoteDesc = new System.Windows.Forms.CheckBox();
            this.chkShowCurrentPrem = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ttpHelpText = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picbxUploadLogo)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLogoSizeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogoSizeHeight)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbxQuoteSummaryPreferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnUploadLogo
            // 
            this.btnUploadLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnUploadLogo.Location = new System.Drawing.Point(8, 137);
            this.btnUploadLogo.Margin = new System.Windows.Forms.Padding(4);
            this.btnUploadLogo.Name = "btnUploadLogo";
            this.btnUploadLogo.Size = new System.Drawing.Size(168, 37);
            this.btnUploadLogo.TabIndex = 0;
            this.btnUploadLogo.Text = "Upload New Logo";
            this.btnUploadLogo.UseVisualStyleBackColor = true;
            this.btnUploadLogo.Click += new System.EventHandler(this.btnUploadLogo_Click);
            // 
            // picbxUploadLogo
            // 
            this.picbxUploadLogo.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.picbxUploadLogo.Location = new System.Drawing.Point(190, 18);
            this.picbxUploadLogo.Margin = new System.Windows.Forms.Padding(4);
            this.picbxUploadLogo.Name = "picbxUploadLogo";
            this.picbxUploadLogo.Size = new System.Drawing.Size(279, 213);
            this.picbxUploadLogo.TabIndex = 1;
            this.picbxUploadLogo.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(603, 801);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(191, 41);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Save Settings";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRemoveLogo
            // 
            this.btnRemoveLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveLogo.Location = new System.Drawing.Point(8, 194);
            this.btnRemoveLogo.Margin = new System.Windows.Forms.Padding(4);
            this.btnRemoveLogo.Name = "btnRemoveLogo";
            this.btnRemoveLogo.Size = new System.Drawing.Size(168, 37);
            this.btnRemoveLogo.TabIndex = 19;
            this.btnRemoveLogo.Text = "Remove Logo";
            this.btnRemoveLogo.UseVisualStyleBackColor = true;
            this.btnRemoveLogo.Click += new System.EventHandler(this.btnRemoveLogo_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.numLogoSizeWidth);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.numLogoSizeHeight);
            this.groupBox1.Controls.Add(this.picbxUploadLogo);
            this.groupBox1.Controls.Add(this.btnUploadLogo);
            this.groupBox1.Controls.Add(this.btnRemoveLogo);
            this.groupBox1.Location = new System.Drawing.Point(317, 13);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(477, 241);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Logo Properties";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 67);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 19);
            this.label2.TabIndex = 5;
            this.label2.Text = "Width";
            // 
            // numLogoSizeWidth
            // 
            this.numLogoSizeWidth.DecimalPlaces = 1;
            this.numLogoSizeWidth.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numLogoSizeWidth.Location = new System.Drawing.Point(94, 65);
            this.numLogoSizeWidth.Margin = new System.Windows.Forms.Padding(4);
            this.numLogoSizeWidth.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numLogoSizeWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLogoSizeWidth.Name = "numLogoSizeWidth";
            this.numLogoSizeWidth.Size = new System.Drawing.Size(53, 27);
            this.numLogoSizeWidth.TabIndex = 4;
            this.numLogoSizeWidth.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numLogoSizeWidth.Leave += new System.EventHandler(this.numLogoSizeWidth_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "Height";
            // 
            // numLogoSizeHeight
            // 
            this.numLogoSizeHeight.DecimalPlaces = 1;
            this.numLogoSizeHeight.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numLogoSizeHeight.Location = new System.Drawing.Point(94, 22);
            this.numLogoSizeHeight.Margin = new System.Windows.Forms.Padding(4);
            this.numLogoSizeHeight.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numLogoSizeHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numLogoSizeHeight.Name = "numLogoSizeHeight";
            this.numLogoSizeHeight.Size = new System.Drawing.Size(53, 27);
            this.numLogoSizeHeight.TabIndex = 2;
            this.numLogoSizeHeight.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numLogoSizeHeight.Leave += new System.EventHandler(this.numLogoSizeHeight_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoWebPrint);
            this.groupBox2.Controls.Add(this.rdoPrintPDF);
            this.groupBox2.Controls.Add(this.rdoPrintDocx);
            this.groupBox2.Controls.Add(this.rdoPrintPDFOld);
            this.groupBox2.Location = new System.Drawing.Point(13, 13);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(283, 92);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Default Quote Summary Type";
            // 
            // rdoWebPrint
            // 
            this.rdoWebPrint.AutoSize = true;
            this.rdoWebPrint.Location = new System.Drawing.Point(171, 59);
            this.rdoWebPrint.Margin = new System.Windows.Forms.Padding(4);
            this.rdoWebPrint.Name = "rdoWebPrint";
            this.rdoWebPrint.Size = new System.Drawing.Size(108, 23);
            this.rdoWebPrint.TabIndex = 3;
            this.rdoWebPrint.TabStop = true;
            this.rdoWebPrint.Text = "Web Version";
            this.rdoWebPrint.UseVisualStyleBackColor = true;
            this.rdoWebPrint.Click += new System.EventHandler(this.qsTypeDef_Click);
            // 
            // rdoPrintPDF
            // 
            this.rdoPrintPDF.AutoSize = true;
            this.rdoPrintPDF.Location = new System.Drawing.Point(8, 59);
            this.rdoPrintPDF.Margin = new System.Windows.Forms.Padding(4);
            this.rdoPrintPDF.Name = "rdoPrintPDF";
            this.rdoPrintPDF.Size = new System.Drawing.Size(120, 23);
            this.rdoPrintPDF.TabIndex = 2;
            this.rdoPrintPDF.TabStop = true;
            this.rdoPrintPDF.Text = "PDF - Detailed";
            this.ttpHelpText.SetToolTip(this.rdoPrintPDF, "Includes the name of the carrier, major coverage limits, deductibles, and premium" +
        " for each quote");
            this.rdoPrintPDF.UseVisualStyleBackColor = true;
            this.rdoPrintPDF.Click += new System.EventHandler(this.qsTypePDF_Click);
            // 
            // rdoPrintDocx
            // 
            this.rdoPrintDocx.AutoSize = true;
            this.rdoPrintDocx.Location = new System.Drawing.Point(174, 28);
            this.rdoPrintDocx.Margin = new System.Windows.Forms.Padding(4);
            this.rdoPrintDocx.Name = "rdoPrintDocx";
            this.rdoPrintDocx.Size = new System.Drawing.Size(92, 23);
            this.rdoPrintDocx.TabIndex = 1;
            this.rdoPrintDocx.Text = "DOCX File";
            this.rdoPrintDocx.UseVisualStyleBackColor = true;
            this.rdoPrintDocx.Click += new System.EventHandler(this.qsTypeDef_Click);
            // 
            // rdoPrintPDFOld
            // 
            this.rdoPrintPDFOld.AutoSize = true;
            this.rdoPrintPDFOld.Checked = true;
            this.rdoPrintPDFOld.Location = new System.Drawing.Point(8, 28);
            this.rdoPrintPDFOld.Margin = new System.Windows.Forms.Padding(4);
            this.rdoPrintPDFOld.Name = "rdoPrintPDFOld";
            this.rdoPrintPDFOld.Size = new System.Drawing.Size(116, 23);
            this.rdoPrintPDFOld.TabIndex = 0;
            this.rdoPrintPDFOld.TabStop = true;
            this.rdoPrintPDFOld.Text = "PDF - Concise";
            this.ttpHelpText.SetToolTip(this.rdoPrintPDFOld, "Includes the name of the carrier, description, and premium for each quote");
            this.rdoPrintPDFOld.UseVisualStyleBackColor = true;
            this.rdoPrintPDFOld.Click += new System.EventHandler(this.qsTypeDef_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtDisclaimer);
            this.groupBox3.Location = new System.Drawing.Point(12, 419);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(786, 167);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Disclaimer *";
            this.ttpHelpText.SetToolTip(this.groupBox3, "Applies to the follow Quote Summary Types\r\n    PDF - Consice\r\n    PDF - Detailed\r" +
        "\n    DOCX File\r\n    Web Version\r\n");
            // 
            // txtDisclaimer
            // 
            this.txtDisclaimer.Location = new System.Drawing.Point(9, 29);
            this.txtDisclaimer.Margin = new System.Windows.Forms.Padding(4);
            this.txtDisclaimer.Multiline = true;
            this.txtDisclaimer.Name = "txtDisclaimer";
            this.txtDisclaimer.Size = new System.Drawing.Size(763, 127);
            this.txtDisclaimer.TabIndex = 0;
            // 
            // chkRemoveQRURL
            // 
            this.chkRemoveQRURL.AutoSize = true;
            this.chkRemoveQRURL.Location = new System.Drawing.Point(8, 54);
            this.chkRemoveQRURL.Margin = new System.Windows.Forms.Padding(4);
            this.chkRemoveQRURL.Name = "chkRemoveQRURL";
            this.chkRemoveQRURL.Size = new System.Drawing.Size(186, 23);
            this.chkRemoveQRURL.TabIndex = 23;
            this.chkRemoveQRURL.Text = "Remove BelmeRo URL";
            this.ttpHelpText.SetToolTip(this.chkRemoveQRURL, "Applies to the follow Quote Summary Types\r\n    PDF - Consice\r\n    PDF - Detailed\r" +
        "\n    DOCX File");
            this.chkRemoveQRURL.UseVisualStyleBackColor = true;
            // 
            // chkHideWordDisclaimer
            // 
            this.chkHideWordDisclaimer.AutoSize = true;
            this.chkHideWordDisclaimer.Location = new System.Drawing.Point(8, 81);
            this.chkHideWordDisclaimer.Margin = new System.Windows.Forms.Padding(4);
            this.chkHideWordDisclaimer.Name = "chkHideWordDisclaimer";
            this.chkHideWordDisclaimer.Size = new System.Drawing.Size(200, 23);
            this.chkHideWordDisclaimer.TabIndex = 24;
            this.chkHideWordDisclaimer.Text = "Hide the word \'Disclaimer\'";
            this.ttpHelpText.SetToolTip(this.chkHideWordDisclaimer, "Applies to the follow Quote Summary Types\r\n    PDF - Consice\r\n    PDF - Detailed\r" +
        "\n    DOCX File\r\n\r\n");
            this.chkHideWordDisclaimer.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtIntro);
            this.groupBox4.Location = new System.Drawing.Point(12, 594);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(786, 199);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Intro *";
            this.ttpHelpText.SetToolTip(this.groupBox4, "Applies to the follow Quote Summary Types\r\n    Web Version\r\n");
            // 
            // txtIntro
            // 
            this.txtIntro.Location = new System.Drawing.Point(10, 28);
            this.txtIntro.Margin = new System.Windows.Forms.Padding(4);
            this.txtIntro.Multiline = true;
            this.txtIntro.Name = "txtIntro";
            this.txtIntro.Size = new System.Drawing.Size(761, 152);
            this.txtIntro.TabIndex = 26;
            // 
            // lblColorPicker
            // 
            this.lblColorPicker.AutoSize = true;
            this.lblColorPicker.Location = new System.Drawing.Point(97, 111);
            this.lblColorPicker.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblColorPicker.Name = "lblColorPicker";
            this.lblColorPicker.Size = new System.Drawing.Size(96, 19);
            this.lblColorPicker.TabIndex = 29;
            this.lblColorPicker.Text = "Primary Color";
            this.ttpHelpText.SetToolTip(this.lblColorPicker, "Applies to the follow Quote Summary Types\r\n     Web Version\r\n");
            // 
            // pnlRoundedSectionColor
            // 
            this.pnlRoundedSectionColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlRoundedSectionColor.Location = new System.Drawing.Point(8, 107);
            this.pnlRoundedSectionColor.Margin = new System.Windows.Forms.Padding(4);
            this.pnlRoundedSectionColor.Name = "pnlRoundedSectionColor";
            this.pnlRoundedSectionColor.Size = new System.Drawing.Size(81, 30);
            this.pnlRoundedSectionColor.TabIndex = 28;
            this.pnlRoundedSectionColor.Click += new System.EventHandler(this.pnlColorPicker_Click);
            // 
            // gbxQuoteSummaryPreferences
            // 
            this.gbxQuoteSummaryPreferences.Controls.Add(this.chkOriginalInfoLayout);
            this.gbxQuoteSummaryPreferences.Controls.Add(this.chkHideEndorsements);
            this.gbxQuoteSummaryPreferences.Controls.Add(this.chkShowQuoteDesc);
            this.gbxQuoteSummaryPreferences.Controls.Add(this.chkShowCurrentPrem);
            this.gbxQuoteSummaryPreferences.Controls.Add(this.lblColorPicker);
            this.gbxQuoteSummaryPreferences.Controls.Add(this.chkRemoveQRURL);
            this.gbxQuoteSummaryPreferences.Controls.Add(this.pnlRoundedSectionColor);
            this.gbxQuoteSummaryPreferences.Controls.Add(this.chkHideWordDisclaimer);
            this.gbxQuoteSummaryPreferences.Location = new System.Drawing.Point(13, 113);
            this.gbxQuoteSummaryPreferences.Margin = new System.Windows.Forms.Padding(4);
            this.gbxQuoteSummaryPreferences.Name = "gbxQuoteSummaryPreferences";
            this.gbxQuoteSummaryPreferences.Padding = new System.Windows.Forms.Padding(4);
            this.gbxQuoteSummaryPreferences.Size = new System.Drawing.Size(283, 298);
            this.gbxQuoteSummaryPreferences.TabIndex = 27;
            this.gbxQuoteSummaryPreferences.TabStop = false;
            this.gbxQuoteSummaryPreferences.Text = "Quote Summary Preferences *";
            // 
            // chkOriginalInfoLayout
            // 
            this.chkOriginalInfoLayout.AutoSize = true;
            this.chkOriginalInfoLayout.Location = new System.Drawing.Point(8, 201);
            this.chkOriginalInfoLayout.Margin = new System.Windows.Forms.Padding(4);
            this.chkOriginalInfoLayout.Name = "chkOriginalInfoLayout";
            this.chkOriginalInfoLayout.Size = new System.Drawing.Size(156, 23);
            this.chkOriginalInfoLayout.TabIndex = 33;
            this.chkOriginalInfoLayout.Text = "Original Info Layout";
            this.ttpHelpText.SetToolTip(this.chkOriginalInfoLayout, "Applies to the follow Quote Summary Types\r\n    PDF - Consice\r\n    PDF - Detailed" +
        "\r\n    DOCX File");
            this.chkOriginalInfoLayout.UseVisualStyleBackColor = true;
            // 
            // chkHideEndorsements
            // 
            this.chkHideEndorsements.AutoSize = true;
            this.chkHideEndorsements.Location = new System.Drawing.Point(8, 170);
            this.chkHideEndorsements.Margin = new System.Windows.Forms.Padding(4);
            this.chkHideEndorsements.Name = "chkHideEndorsements";
            this.chkHideEndorsements.Size = new System.Drawing.Size(164, 23);
            this.chkHideEndorsements.TabIndex = 32;
            this.chkHideEndorsements.Text = "Hide Endorsement(s)";
            this.ttpHelpText.SetToolTip(this.chkHideEndorsements, "Applies to the follow Quote Summary Types\r\n    PDF - Consice\r\n    PDF - Detailed" +
        "\r\n    DOCX File");
            this.chkHideEndorsements.UseVisualStyleBackColor = true;
            this.chkHideEndorsements.Visible = false;
            // 
            // chkShowQuoteDesc
            // 
            this.chkShowQuoteDesc.AutoSize = true;
            this.chkShowQuoteDesc.Location = new System.Drawing.Point(8, 143);
            this.chkShowQuoteDesc.Margin = new System.Windows.Forms.Padding(4);
            this.chkShowQuoteDesc.Name = "chkShowQuoteDesc";
            this.chkShowQuoteDesc.Size = new System.Drawing.Size(201, 23);
            this.chkShowQuoteDesc.TabIndex = 31;
            this.chkShowQuoteDesc.Text = "Show Quote Description(s)";
            this.ttpHelpText.SetToolTip(this.chkShowQuoteDesc, "Applies to the follow Quote Summary Types\r\n    PDF - Consice\r\n    PDF - Detailed" +
        "\r\n    DOCX File");
            this.chkShowQuoteDesc.UseVisualStyleBackColor = true;
            this.chkShowQuoteDesc.Visible = false;
            // 
            // chkShowCurrentPrem
            // 
            this.chkShowCurrentPrem.AutoSize = true;
            this.chkShowCurrentPrem.Location = new System.Drawing.Point(9, 28);
            this.chkShowCurrentPrem.Margin = new System.Windows.Forms.Padding(4);
            this.chkShowCurrentPrem.Name = "chkShowCurrentPrem";
            this.chkShowCurrentPrem.Size = new System.Drawing.Size(175, 23);
            this.chkShowCurrentPrem.TabIndex = 30;
            this.chkShowCurrentPrem.Text = "Show Current Premium";
            this.ttpHelpText.SetToolTip(this.chkShowCurrentPrem, "Applies to the follow Quote Summary Types\r\n    PDF - Consice\r\n    PDF - Detailed" +
        "\r\n    DOCX File");
            this.chkShowCurrentPrem.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 812);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(521, 30);
            this.label3.TabIndex = 1;
            this.label3.Text = "* Disclaimer, intro, and some preferences are not applicable to all quote summary" +
    " types. \r\nFor list of applicable quote summary types, hover mouse over preferenc" +
    "e, disclaimer, or intro.\r\n";
            // 
            // ttpHelpText
            // 
            this.ttpHelpText.AutoPopDelay = 30000;
            this.ttpHelpText.InitialDelay = 500;
            this.ttpHelpText.IsBalloon = true;
            this.ttpHelpText.ReshowDelay = 100;
            // 
            // FormQuoteSummarySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(813, 851);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gbxQuoteSummaryPreferences);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormQuoteSummarySettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quote Summary Settings";
            this.Load += new System.EventHandler(this.FormClientSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picbxUploadLogo)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLogoSizeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogoSizeHeight)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbxQuoteSummaryPreferences.ResumeLayout(false);
            this.gbxQuoteSummaryPreferences.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region declarations

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnUploadLogo;
        /// <summary>
        /// A null Image here is the removal signal for Save. StretchImage is set in code, so any
        /// logo is scaled to the box.
        /// </summary>
        private System.Windows.Forms.PictureBox picbxUploadLogo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRemoveLogo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdoPrintDocx;
        private System.Windows.Forms.RadioButton rdoPrintPDFOld;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtDisclaimer;
        private System.Windows.Forms.CheckBox chkRemoveQRURL;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Range 1 to 9; values outside it throw when assigned, which is why the Load handler
        /// clamps them first.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numLogoSizeWidth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numLogoSizeHeight;
        private System.Windows.Forms.CheckBox chkHideWordDisclaimer;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox txtIntro;
        private System.Windows.Forms.Label lblColorPicker;
        /// <summary>
        /// The colour on this panel is the only record of the chosen primary colour until Save.
        /// </summary>
        private System.Windows.Forms.Panel pnlRoundedSectionColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.RadioButton rdoPrintPDF;
        private System.Windows.Forms.RadioButton rdoWebPrint;
        private System.Windows.Forms.GroupBox gbxQuoteSummaryPreferences;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Balloon tooltips list which quote summary types each preference applies to. Each stays
        /// visible for up to 30 seconds.
        /// </summary>
        private System.Windows.Forms.ToolTip ttpHelpText;
        /// <summary>
        /// Starts hidden and is shown only when PDF - Detailed is chosen or loaded.
        /// </summary>
        private System.Windows.Forms.CheckBox chkShowQuoteDesc;
        private System.Windows.Forms.CheckBox chkShowCurrentPrem;
        private System.Windows.Forms.CheckBox chkHideEndorsements;
        /// <summary>
        /// Starts visible. The Load handler shows it for PDF - Concise and hides it for Web and
        /// DOCX.
        /// </summary>
        private System.Windows.Forms.CheckBox chkOriginalInfoLayout;
        #endregion //declarations
        #endregion //component overrides
    }
}
