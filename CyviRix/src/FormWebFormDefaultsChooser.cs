/*
 * Lets the user pick one of the agency's web forms whose defaults can fill in missing lead fields,
 * leave the choice blank for no defaults, or cancel the whole submission. The combo box is bound
 * to the agency's web forms plus a blank first entry. Each selection change stores the chosen form
 * in SelectedWebForm, asks QRFrontDoorClient for that form's defaults, and shows View Defaults
 * only when some exist. View Defaults toggles a widened layout in which two parallel list boxes,
 * kept in step by SyncListBoxes, show field names and default values. Callers read SelectedWebForm
 * and cancel after the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyviRix.EllaNia;
using System.Runtime.InteropServices;

namespace CyviRix
{
    public class FormWebFormDefaultsChooser : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts as an empty WebForm rather than null and is overwritten on every combo selection
        /// change as well as on Submit, so after a close it holds whatever item was last selected.
        /// </summary>
        public WebForm SelectedWebForm { get; private set; } = new WebForm();
        /// <summary>
        /// Defaults fetched for the current selection; each fetch replaces the list, and the list
        /// is checked for null before use.
        /// </summary>
        private List<WebFormDefault> defaults;
        public bool SaveDefaultsToLead;
        private string logFile;
        /// <summary>
        /// Set only by the Cancel Submissions button, which lets callers tell an abort apart from
        /// an ordinary close.
        /// </summary>
        public bool cancel;
        /// <summary>
        /// Toggle state for View Defaults: true while the widened layout with both list boxes is
        /// shown.
        /// </summary>
        bool defaultsDisplayed;

        #region Form Code

        private ComboBox cboWebFormSelection;
        private Button btnSubmit;
        private Label lblInstructions;
        private ToolTip toolTip1;
        private readonly BindingSource webFormsBindingSource = new BindingSource();
        private Button btnAbort;
        private Button buttonViewDefaults;
        private ListBox listBoxFieldName;
        private GroupBox groupBox1;
        private ListBox listBoxDefaultValue;
        /// <summary>
        /// Created in the Load handler rather than here.
        /// </summary>
        private SyncListBoxes _SyncListBoxes = null;
        /// <summary>
        /// Collapsed size: groupBox1 starts at x 397 and is 368 wide, so at 413 wide the defaults
        /// panel is mostly cut off.
        /// </summary>
        private int originalWidth = 413;
        private int originalHeight = 327;

        public FormWebFormDefaultsChooser()
        {
            InitializeComponent();

            // Overrides the designer ClientSize of 768 by 288 so the form opens collapsed, with
            // the defaults panel off to the right.
            this.Width = originalWidth;
            this.Height = originalHeight;
            defaultsDisplayed = false;
            buttonViewDefaults.Visible = false;
            defaults = new List<WebFormDefault>();
            // Runs after InitializeComponent, so the SelectedIndexChanged handler is already
            // attached when the combo box gets its data source and can react to the first
            // selection.
            InitializeDataBindings();
        }

        private void InitializeDataBindings()
        {
            UpdateRemindersDataSource();
            cboWebFormSelection.DataSource = webFormsBindingSource;
            // The list shows FriendlyName, but each item is still the WebForm object, which the
            // handlers cast back from SelectedItem.
            cboWebFormSelection.DisplayMember = "FriendlyName";
        }

        private void UpdateRemindersDataSource()
        {
            // Detaches the old list before the new one is assigned.
            webFormsBindingSource.DataSource = null;
            var webForms = QRFrontDoorClient.GetWebForms(QRGlobals.agency.Agency_Id.ToString()); 
            // since this isn't a lead specific thing, just use the agencies webforms vs. the V1 process that uses qrglobals webforms
            var defaultNone = new WebForm() { WebForm_Id = Guid.Empty, FriendlyName = "" };
            webForms.Insert(0, defaultNone);
            if (webForms.Count() > 0)
            {
                // Sorting by FriendlyName keeps the blank entry first, because an empty string
                // orders before any non-empty name; for example "", "Auto", "Home" comes out
                // unchanged.
                webForms = webForms.OrderBy(x => x.FriendlyName).ToList();
                webFormsBindingSource.DataSource = webForms;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The cast holds because the binding source only contains WebForm objects.
            SelectedWebForm = (WebForm)cboWebFormSelection.SelectedItem;
            this.Close();
        }

        /// <summary>
        /// Closes without touching SelectedWebForm or cancel, so the caller sees the last
        /// selection.
        /// </summary>
        private void btnNoDefault_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormWebFormDefaultsChooser_Load(object sender, EventArgs e)
        {
            // Built here rather than in the constructor because SyncListBoxes only wires its
            // handlers if both list boxes already have window handles, equal item counts and equal
            // heights; at this point both are empty and 232 high.
            _SyncListBoxes = new SyncListBoxes(listBoxDefaultValue, listBoxFieldName);
            this.lblInstructions.Text = "For PL2 Quoting, defaults can be used to complete information missing from the lead to help facilitate quote completion."
            + "\r\n" + "The defaults will only affect fields that are incomplete."
            + "\r\n" + "Select a webform from the list below with the defaults you want to use. (Leave blank for no defaults)"
            + "\r\n" + "Selecting Cancel Everything will abort the entire lead submission process. ";

            // The defaults panel starts hidden and appears only through View Defaults.
            buttonViewDefaults.Visible = false;
            listBoxDefaultValue.Visible = false;
            listBoxDefaultValue.Update();
            listBoxFieldName.Visible = false;
            listBoxFieldName.Update();

        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            cancel = true;
            this.Close();
        }

        private void lblInstructions_Click(object sender, EventArgs e)
        {

        }

        private void buttonViewDefaults_Click(object sender, EventArgs e)
        {
            // Flips the toggle on every click, so when defaults exist, odd clicks expand the form
            // and even clicks collapse it.
            if (!defaultsDisplayed) defaultsDisplayed = true; else defaultsDisplayed = false;

            // Fetches again for the current SelectedWebForm rather than reusing the list from the
            // selection handler.
            defaults = QRFrontDoorClient.GetWebFormDefaults(SelectedWebForm.WebForm_Id.ToString());
            if (defaults != null && defaults.Count > 0)
            {
                //Display the defaults for the selected webform                 

                if (defaultsDisplayed)
                {
                    listBoxFieldName.Visible = true;
                    listBoxDefaultValue.Visible = true;
                    // At 784 wide the whole group box, which starts at x 397 and is 368 wide, is
                    // visible.
                    this.Width = 784;
                    this.Height = 327;

                    // Cleared before filling so that repeated expands do not append duplicate
                    // rows.
                    listBoxFieldName.Items.Clear();
                    listBoxDefaultValue.Items.Clear();

                    //Show the default values allowed
                    for (int i = 0; i < defaults.Count; i++)
                    {
                        // Rows with an empty field or value are skipped. Both lists get the same
                        // rows in the same order, so row i in each refers to the same default,
                        // which the index syncing relies on.
                        if (!string.IsNullOrEmpty(defaults[i].Field.ToString()) && !string.IsNullOrEmpty(defaults[i].DefaultValue.ToString()))
                        {
                            listBoxFieldName.Items.Add(defaults[i].Field.DisplayText.ToString());
                            listBoxDefaultValue.Items.Add(defaults[i].DefaultValue.ToString());
                            listBoxFieldName.Update();
                            listBoxDefaultValue.Update();

                        }

                    }

                }
                else
                {
                    //Hide the default values and set form size back to normal
                    this.Width = originalWidth;
                    this.Height = originalHeight;
                    this.listBoxFieldName.Visible = false;
                    this.listBoxFieldName.Update();
                    this.listBoxDefaultValue.Visible = false;
                    this.listBoxDefaultValue.Update();
                }
            }
            else
            {
                //Hide the default values and set form size back to normal
                this.Width = originalWidth;
                this.Height = originalHeight;
                this.listBoxFieldName.Visible = false;
                this.listBoxFieldName.Update();
                this.listBoxDefaultValue.Visible = false;
                this.listBoxDefaultValue.Update();

            }
        }

        private void cboWebFormSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored on every change, so the chosen form is kept even if the form is closed
            // without Submit.
            SelectedWebForm = (WebForm)cboWebFormSelection.SelectedItem;

            // An index of -1 means nothing is selected; in that case the form collapses and View
            // Defaults is hidden.
            if (cboWebFormSelection.SelectedIndex != -1)
            {
                defaults = QRFrontDoorClient.GetWebFormDefaults(SelectedWebForm.WebForm_Id.ToString());
                // When the fetch returns null, the button keeps its previous visibility.
                if (defaults != null)
                {
                    if (defaults.Count > 0)
                    {
                        buttonViewDefaults.Visible = true;
                        buttonViewDefaults.Update();

                    }
                    else
                    {
                        buttonViewDefaults.Visible = false;
                        buttonViewDefaults.Update();
                    }
                }

            }
            else
            {
                this.Width = originalWidth;
                this.Height = originalHeight;
                buttonViewDefaults.Visible = false;
                buttonViewDefaults.Update();
            }
            // Clearing the rows on every change stops defaults from the previous form showing
            // beside the new selection.
            this.listBoxFieldName.Items.Clear();
            this.listBoxFieldName.Update();
            this.listBoxDefaultValue.Items.Clear();
            this.listBoxDefaultValue.Update();
        }

        private void listBox_IndexChanged(object sender, EventArgs e)
        {
            // Wired to both list boxes. It copies the field-name list's selection onto the value
            // list so that matching rows highlight together.
            listBoxDefaultValue.SelectedIndex = listBoxFieldName.SelectedIndex;
            listBoxDefaultValue.Update();
            this.listBoxFieldName.Update();
        }

        #region Windows Form Designer code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns toolTip1, so disposing it also releases the tooltip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboWebFormSelection = new System.Windows.Forms.ComboBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAbort = new System.Windows.Forms.Button();
            this.buttonViewDefaults = new System.Windows.Forms.Button();
            this.listBoxFieldName = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBoxDefaultValue = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboWebFormSelection
            // 
            this.cboWebFormSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWebFormSelection.FormattingEnabled = true;
            this.cboWebFormSelection.Location = new System.Drawing.Point(13, 191);
            this.cboWebFormSelection.Margin = new System.Windows.Forms.Padding(4);
            this.cboWebFormSelection.Name = "cboWebFormSelection";
            this.cboWebFormSelection.Size = new System.Drawing.Size(377, 27);
            this.cboWebFormSelection.TabIndex = 0;
            this.cboWebFormSelection.SelectedIndexChanged += new System.EventHandler(this.cboWebFormSelection_SelectedIndexChanged);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(291, 241);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 30);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lblInstructions
            // 
            this.lblInstructions.Location = new System.Drawing.Point(13, 9);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(377, 158);
            this.lblInstructions.TabIndex = 3;
            this.lblInstructions.Click += new System.EventHandler(this.lblInstructions_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.Font = new System.Drawing.Font("Calibri", 10F);
            this.btnAbort.Location = new System.Drawing.Point(17, 241);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(129, 30);
            this.btnAbort.TabIndex = 6;
            this.btnAbort.Text = "Cancel Submissions";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // buttonViewDefaults
            // 
            this.buttonViewDefaults.Font = new System.Drawing.Font("Calibri", 10F);
            this.buttonViewDefaults.Location = new System.Drawing.Point(174, 241);
            this.buttonViewDefaults.Name = "buttonViewDefaults";
            this.buttonViewDefaults.Size = new System.Drawing.Size(95, 30);
            this.buttonViewDefaults.TabIndex = 7;
            this.buttonViewDefaults.Text = "View Defaults";
            this.buttonViewDefaults.UseVisualStyleBackColor = true;
            this.buttonViewDefaults.Click += new System.EventHandler(this.buttonViewDefaults_Click);
            // 
            // listBoxFieldName
            // 
            this.listBoxFieldName.FormattingEnabled = true;
            this.listBoxFieldName.ItemHeight = 19;
            this.listBoxFieldName.Location = new System.Drawing.Point(9, 22);
            this.listBoxFieldName.Name = "listBoxFieldName";
            this.listBoxFieldName.Size = new System.Drawing.Size(166, 232);
            this.listBoxFieldName.TabIndex = 8;
            this.listBoxFieldName.SelectedIndexChanged += new System.EventHandler(this.listBox_IndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.LightBlue;
            this.groupBox1.Controls.Add(this.listBoxDefaultValue);
            this.groupBox1.Controls.Add(this.listBoxFieldName);
            this.groupBox1.Location = new System.Drawing.Point(397, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(368, 283);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "          Field Name                          Default Value";
            // 
            // listBoxDefaultValue
            // 
            this.listBoxDefaultValue.FormattingEnabled = true;
            this.listBoxDefaultValue.ItemHeight = 19;
            this.listBoxDefaultValue.Location = new System.Drawing.Point(192, 22);
            this.listBoxDefaultValue.Name = "listBoxDefaultValue";
            this.listBoxDefaultValue.Size = new System.Drawing.Size(166, 232);
            this.listBoxDefaultValue.TabIndex = 9;
            this.listBoxDefaultValue.SelectedIndexChanged += new System.EventHandler(this.listBox_IndexChanged);
            // 
            // FormWebFormDefaultsChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 288);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonViewDefaults);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.cboWebFormSelection);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormWebFormDefaultsChooser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Web Form Default Chooser";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormWebFormDefaultsChooser_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Keeps two list boxes on the same top row and selected row. Selection changes are
        /// mirrored both ways through SelectedIndexChanged, and scrolling is mirrored through
        /// ListBoxScroll wrappers that raise Scroll on scrollbar and mouse-wheel messages.
        /// </summary>
        public class SyncListBoxes
        {

            private ListBox _LB1 = null;
            private ListBox _LB2 = null;
            private ListBoxScroll listBoxScroll1 = null;
            private ListBoxScroll listBoxScroll2 = null;


            public SyncListBoxes(ListBox listBoxDefaultValue, ListBox listBoxFieldName)
            {

                ListBox lb1 = listBoxDefaultValue;
                ListBox lb2 = listBoxFieldName;

                // If any check fails, no handlers are attached and the instance has no effect;
                // equal counts and heights mean the same TopIndex shows matching rows in both
                // boxes.
                if ((lb1 != null)
                    && (lb1.IsHandleCreated)
                    && (lb2 != null)
                    && (lb2.IsHandleCreated)
                    && (lb1.Items.Count == lb2.Items.Count)
                    && (lb1.Height == lb2.Height))
                {

                    _LB1 = listBoxDefaultValue;
                    listBoxScroll1 = new ListBoxScroll(listBoxDefaultValue);
                    listBoxScroll1.Scroll += new ListBoxScroll.dlbListBoxScroll(_ListBoxScroll1_VerticalScroll);


                    _LB2 = listBoxFieldName;
                    listBoxScroll2 = new ListBoxScroll(lb2);
                    listBoxScroll2.Scroll += new ListBoxScroll.dlbListBoxScroll(_ListBoxScroll2_VerticalScroll);

                    _LB1.SelectedIndexChanged += new EventHandler(_LB1_SelectedIndexChanged);
                    _LB2.SelectedIndexChanged += new EventHandler(_LB2_SelectedIndexChanged);
                }

            }


            private void _LB1_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (_LB2.TopIndex != _LB1.TopIndex)
                {
                    _LB2.TopIndex = _LB1.TopIndex;
                }

                // The inequality check stops the echo: setting _LB2's SelectedIndex raises _LB2's
                // handler, which finds the indexes already equal and does nothing.
                if (_LB2.SelectedIndex != _LB1.SelectedIndex)
                {
                    _LB2.SelectedIndex = _LB1.SelectedIndex;
                }

            }

            private void _LB2_SelectedIndexChanged(object sender, EventArgs e)
            {
                if (_LB1.TopIndex != _LB2.TopIndex)
                {
                    _LB1.TopIndex = _LB2.TopIndex;
                }

                if (_LB1.SelectedIndex != _LB2.SelectedIndex)
                {
                    _LB1.SelectedIndex = _LB2.SelectedIndex;
                }

            }


            /// <summary>
            /// Runs after the first box has scrolled and copies its TopIndex onto the second.
            /// </summary>
            private void _ListBoxScroll1_VerticalScroll(ListBox LB)
            {
                if (_LB2.TopIndex != _LB1.TopIndex)
                {
                    _LB2.TopIndex = _LB1.TopIndex;
                }
            }

            private void _ListBoxScroll2_VerticalScroll(ListBox LB)
            {
                if (_LB1.TopIndex != _LB2.TopIndex)
                {
                    _LB1.TopIndex = _LB2.TopIndex;
                }
            }

            /// <summary>
            /// Attaches to a list box's window handle so it receives the raw scroll messages, for
            /// which ListBox exposes no event.
            /// </summary>
            public class ListBoxScroll : NativeWindow
            {

                #region Declarations and Events

                /// <summary>
                /// Standard Win32 message ids for scrollbar use and mouse-wheel turns.
                /// </summary>
                private const int WM_VSCROLL = 0x0115;
                private const int WM_MOUSEWHEEL = 0x020A;

                public delegate void dlbListBoxScroll(ListBox lb);
                public event dlbListBoxScroll Scroll;
                #endregion


                private ListBox _LB = null;


                public ListBoxScroll(ListBox LB)
                {

                    _LB = LB;
                    // The handle must already exist; the IsHandleCreated checks in SyncListBoxes
                    // ensure this before construction.
                    AssignHandle(LB.Handle);
                }

                protected override void WndProc(ref Message m)
                {
                    // The list box handles the message first, so TopIndex already reflects the new
                    // position when Scroll is raised.
                    base.WndProc(ref m);

                    switch (m.Msg)
                    {
                        case WM_VSCROLL:
                        case WM_MOUSEWHEEL:
                            if (Scroll != null)
                            {
                                Scroll(_LB);
                            }
                            break;
                    }
                }
            }
        }




        #endregion

    }
}
