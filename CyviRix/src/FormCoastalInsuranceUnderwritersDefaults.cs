/*
 * Shows a borderless Windows Forms panel that edits one agency-wide option: whether Coastal
 * Insurance Underwriters is hidden when not appointed. The constructor loads the stored record by
 * name through QRFrontDoorClient and deserializes its JSON Value to set the checkbox. Save
 * serializes the checkbox state and writes the record back under that same name, reusing the
 * loaded Id, then reports the outcome in a message box.
 */
namespace CyviRix;

using Newtonsoft.Json;
using CyviRix.EllaNia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class FormCoastalInsuranceUnderwritersDefaults : Form
{
   /// <summary>
   /// Record loaded in the constructor; it may be null, and save then sends a default Id.
   /// </summary>
   private AgencyGlobals ag;

   private CheckBox chkCoastalInsuranceUnderwritersNotAppointedHide;

   private Button btnCoastalInsuranceUnderwritersDefaultsSave;

   private IContainer components = null;

   public FormCoastalInsuranceUnderwritersDefaults()
   {
      this.InitializeComponent();

      this.ag = QRFrontDoorClient.GetAgencyGlobals( "Coastal Insurance Underwriters", "" );
      var setting = new CoastalInsuranceUnderwritersDefaults();
      // With no stored value, the checkbox keeps its designer default of unchecked.
      if( this.ag?.Value != null )
      {
         // Newtonsoft leaves a key missing from the stored JSON at its default, so
         // HideIfNotAppointed would load as false.
         setting = JsonConvert.DeserializeObject<CoastalInsuranceUnderwritersDefaults>( this.ag.Value );
         this.chkCoastalInsuranceUnderwritersNotAppointedHide.Checked = setting.HideIfNotAppointed;
      }
   }

   private void btnCoastalInsuranceUnderwritersDefaultsSave_Click( object sender, EventArgs e )
   {
      var setting = new CoastalInsuranceUnderwritersDefaults
      {
         HideIfNotAppointed = this.chkCoastalInsuranceUnderwritersNotAppointedHide.Checked
      };

      // For example, a checked box serializes to {"HideIfNotAppointed":true}.
      var strValue = JsonConvert.SerializeObject( setting );

      try
      {
         // Name is the same string the constructor loads by, and Id comes from that loaded record when one exists.
         var ag = new AgencyGlobals
         {
            Id         = this.ag != null ? this.ag.Id : default,
            Name       = "Coastal Insurance Underwriters",
            Value      = strValue,
            AlwaysUse  = true,
            ModifiedBy = QRGlobals.User.EmailAddress,
            Notes      = "",
         };

         QRFrontDoorClient.UpdateAgencyGlobals( ag );

         MessageBox.Show( "Coastal Insurance Underwriters Options Saved", "Options Updated" );
      }
      catch( Exception ex )
      {
         // Failures are reported here rather than rethrown, so the form stays open.
         MessageBox.Show( ex.Message, "Error Saving Default Information", MessageBoxButtons.OK, MessageBoxIcon.Error );
      }
   }

   protected override void Dispose( bool disposing )
   {
      // InitializeComponent never assigns components, so only base disposal does work here.
      if( disposing && this.components != null )
      {
         this.components.Dispose();
      }
      base.Dispose( disposing );
   }

   private void InitializeComponent()
   {
      this.chkCoastalInsuranceUnderwritersNotAppointedHide = new CheckBox();
      this.btnCoastalInsuranceUnderwritersDefaultsSave = new Button();
      this.SuspendLayout();

      this.chkCoastalInsuranceUnderwritersNotAppointedHide.AutoSize = true;
      this.chkCoastalInsuranceUnderwritersNotAppointedHide.Font = new Font( "Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0 );
      this.chkCoastalInsuranceUnderwritersNotAppointedHide.Location = new Point( 12, 24 );
      this.chkCoastalInsuranceUnderwritersNotAppointedHide.Name = "chkCoastalInsuranceUnderwritersNotAppointedHide";
      this.chkCoastalInsuranceUnderwritersNotAppointedHide.RightToLeft = RightToLeft.Yes;
      this.chkCoastalInsuranceUnderwritersNotAppointedHide.Size = new Size( 411, 24 );
      this.chkCoastalInsuranceUnderwritersNotAppointedHide.TabIndex = 0;
      this.chkCoastalInsuranceUnderwritersNotAppointedHide.Text = "?Hide Coastal Insurance Underwriters if not appointed";
      this.chkCoastalInsuranceUnderwritersNotAppointedHide.UseVisualStyleBackColor = true;

      this.btnCoastalInsuranceUnderwritersDefaultsSave.Font = new Font( "Microsoft Sans Serif", 12F );
      this.btnCoastalInsuranceUnderwritersDefaultsSave.Location = new Point( 366, 354 );
      this.btnCoastalInsuranceUnderwritersDefaultsSave.Name = "btnCoastalInsuranceUnderwritersDefaultsSave";
      this.btnCoastalInsuranceUnderwritersDefaultsSave.Size = new Size( 75, 30 );
      this.btnCoastalInsuranceUnderwritersDefaultsSave.TabIndex = 1;
      this.btnCoastalInsuranceUnderwritersDefaultsSave.Text = "Save";
      this.btnCoastalInsuranceUnderwritersDefaultsSave.UseVisualStyleBackColor = true;
      this.btnCoastalInsuranceUnderwritersDefaultsSave.Click += new EventHandler( this.btnCoastalInsuranceUnderwritersDefaultsSave_Click );

      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.ClientSize = new Size( 834, 391 );
      this.Controls.Add( this.btnCoastalInsuranceUnderwritersDefaultsSave );
      this.Controls.Add( this.chkCoastalInsuranceUnderwritersNotAppointedHide );
      this.FormBorderStyle = FormBorderStyle.None;
      this.Name = "FormCoastalInsuranceUnderwritersDefaults";
      this.Text = "FormCoastalInsuranceUnderwritersDefaults";
      this.ResumeLayout( false );
      this.PerformLayout();
   }

   /// <summary>
   /// Defines the JSON stored in the setting's Value. Field names become JSON keys, so renaming
   /// HideIfNotAppointed would make earlier saved values load as false.
   /// </summary>
   internal class CoastalInsuranceUnderwritersDefaults
   {
      /// <summary>
      /// A public field is enough, since Newtonsoft serializes public fields as well as properties.
      /// </summary>
      public bool HideIfNotAppointed;
   }
}
