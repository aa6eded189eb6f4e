/*
 * Shows a fixed-size dialog with one check box and OK and Cancel buttons for the EPD export. The
 * buttons close it through their DialogResult values. ExportLeaveNodes reads and writes the check
 * box directly, so a caller can preset it before showing the dialog and read it once the dialog
 * returns OK.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ChessPositionTrainer.Forms.Helpers
{
	/// <summary>
	/// Options of the EPD export. OK and Cancel close it through their DialogResult values.
	/// </summary>
	public class ExportEpdOptions : Form
	{
		private ResourceManager _coResourceManager = new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
		private CheckBox chkExportLeaveNodes = new CheckBox();

		public ExportEpdOptions()
		{
			this.Text = GetLocalization("ExportEpdOptions.Title");
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(320, 90);

			chkExportLeaveNodes.Text = GetLocalization("ExportEpdOptions.ExportLeaveNodes");
			chkExportLeaveNodes.SetBounds(12, 12, 296, 36);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(152, 57, 75, 23);
			Button btnAbort = new Button();
			btnAbort.Text = GetLocalization("Button.Cancel");
			btnAbort.DialogResult = DialogResult.Cancel;
			btnAbort.SetBounds(233, 57, 75, 23);
			// Enter presses OK and Escape presses Cancel, so the keyboard closes the dialog with
			// the same result as the buttons.
			this.AcceptButton = btnOK;
			this.CancelButton = btnAbort;
			this.Controls.AddRange(new Control[] { chkExportLeaveNodes, btnOK, btnAbort });
		}

		/// <summary>
		/// True if only positions without candidate moves are exported.
		/// </summary>
		public bool ExportLeaveNodes
		{
			// There is no separate copy of the value: after Cancel this still returns whatever the
			// box showed when the dialog closed.
			get { return chkExportLeaveNodes.Checked; }
			set { chkExportLeaveNodes.Checked = value; }
		}

		private string GetLocalization(string key)
		{
			return _coResourceManager.GetString(key);
		}
	}
}
