namespace CyviRix
{
	public partial class FormTextBox
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnDone = new System.Windows.Forms.Button();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.txtEntry = new System.Windows.Forms.TextBox();
			this.chkBxAlwaysUse = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnDone
			// 
			this.btnDone.Location = new System.Drawing.Point(239, 165);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(75, 23);
			this.btnDone.TabIndex = 1;
			this.btnDone.Text = "Done";
			this.btnDone.UseVisualStyleBackColor = true;
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// txtMessage
			// 
			this.txtMessage.BackColor = System.Drawing.SystemColors.Control;
			this.txtMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMessage.ForeColor = System.Drawing.Color.Crimson;
			this.txtMessage.Location = new System.Drawing.Point(5, 6);
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.ReadOnly = true;
			this.txtMessage.Size = new System.Drawing.Size(326, 105);
			this.txtMessage.TabIndex = 0;
			this.txtMessage.TabStop = false;
			// 
			// txtEntry
			// 
			this.txtEntry.Location = new System.Drawing.Point(12, 139);
			this.txtEntry.Name = "txtEntry";
			this.txtEntry.Size = new System.Drawing.Size(302, 20);
			this.txtEntry.TabIndex = 0;
			// 
			// chkBxAlwaysUse
			// 
			this.chkBxAlwaysUse.AutoSize = true;
			this.chkBxAlwaysUse.Location = new System.Drawing.Point(12, 205);
			this.chkBxAlwaysUse.Name = "chkBxAlwaysUse";
			this.chkBxAlwaysUse.Size = new System.Drawing.Size(217, 17);
			this.chkBxAlwaysUse.TabIndex = 2;
			this.chkBxAlwaysUse.Text = "Always Use this Value (Save in Defaults)";
			this.chkBxAlwaysUse.UseVisualStyleBackColor = true;
			this.chkBxAlwaysUse.Visible = false;
			// 
			// FormTextBox
			// 
			this.AcceptButton = this.btnDone;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(343, 234);
			this.ControlBox = false;
			this.Controls.Add(this.chkBxAlwaysUse);
			this.Controls.Add(this.txtEntry);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.txtMessage);
			this.Name = "FormTextBox";
			this.Text = "Enter Data";
			this.Load += new System.EventHandler(this.FormTextBox_Load);
			this.Shown += new System.EventHandler(this.FormTextBox_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public System.Windows.Forms.TextBox txtEntry;
		internal System.Windows.Forms.Button btnDone;
		internal System.Windows.Forms.TextBox txtMessage;
		internal System.Windows.Forms.CheckBox chkBxAlwaysUse;

		#endregion
	}
}
