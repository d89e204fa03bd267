/*
 * Prompts for one line of text, with its behaviour switched on by string flags passed in the
 * constructor's params array: DisplayCheckBox, Optional, Integer, NonNegative and SuperFocus. Load
 * places the window and sets the check box's visibility, Shown can force focus, and the Done click
 * runs the checks in order and closes the form only when none fails. The entry box is public, so
 * its text can be read after the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
	public partial class FormTextBox : Form
	{
		private string[] args;
		private int x;
		private int y;
		public FormTextBox(int X = 0, int Y = 0, params string[] Args)
		{
			InitializeComponent();
			args = Args;
			x = X;
			y = Y;
		}

		private void FormTextBox_Load(object sender,EventArgs e)
		{
			txtEntry.Focus();

			// The window moves only when both coordinates are nonzero, so X = 0, Y = 200 keeps the
			// default position.
			if(x != 0 && y != 0)
			{
				Left = x;
				Top = y;
			}

			if(args.Contains("DisplayCheckBox"))
				chkBxAlwaysUse.Visible = true;
			else
				chkBxAlwaysUse.Visible = false;
		}

		private void btnDone_Click(object sender, EventArgs e)
		{
			string sValue = txtEntry.Text;
			bool bBlankEntry = false;

			if(string.IsNullOrEmpty(sValue) && !args.Contains("Optional"))
			{
				MessageBox.Show(new Form { TopMost = true }, "Entry is required", "Minor Issue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bBlankEntry = true;
			}
			else
			if(args.Contains("Integer") && !string.IsNullOrEmpty(sValue))
			{
				if(!CF.IsInteger(sValue))
				{
					MessageBox.Show(new Form { TopMost = true }, "Entry must be an Integer", "Minor Issue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					bBlankEntry = true;
				}
			}

			if(args.Contains("NonNegative") && !bBlankEntry)
			{
				try
				{
					if(CF.IsNumeric(sValue))
					{
						double d = Convert.ToDouble(sValue);
						if(d < 0.0)
						{
							MessageBox.Show(new Form { TopMost = true }, "Entry must NOT be a Negative Number", "Minor Issue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							bBlankEntry = true;
						}
					}
					else
					{
						MessageBox.Show(new Form { TopMost = true }, "Entry must be Numeric", "Minor Issue", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						bBlankEntry = true;
					}
				}
				catch
				{}
			}

			// After any failed check the form stays open so the entry can be corrected.
			if(!bBlankEntry)
				Close();
		}

		private void FormTextBox_Shown(object sender, EventArgs e)
		{
			if(args.Contains("SuperFocus"))
			{
				this.BringToFront();
				this.Activate();
				this.Focus();
				txtEntry.Focus();
				txtEntry.Select();
			}
		}
	}
}
