using System.Drawing;
using System.Windows.Forms;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Window shown while the program loads, with a line of status text. The first SetStatus
	/// shows it; CloseForm closes it. It runs on the UI thread, so each status is painted at once.
	/// </summary>
	public class SplashScreen : Form
	{
		private static SplashScreen _frmSplash = null;
		private Label lblStatus = new Label();

		private SplashScreen()
		{
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(360, 90);

			Label lblTitle = new Label();
			lblTitle.Text = Consts.APPLICATION_TITLE;
			lblTitle.Font = new Font(this.Font.FontFamily, 12, FontStyle.Bold);
			lblTitle.SetBounds(12, 12, 336, 28);
			lblStatus.SetBounds(12, 52, 336, 24);
			this.Controls.Add(lblTitle);
			this.Controls.Add(lblStatus);
		}

		/// <summary>
		/// The splash window while it is shown, otherwise null.
		/// </summary>
		public static SplashScreen SplashForm
		{
			get { return _frmSplash; }
		}

		/// <summary>
		/// Shows the status text, showing the window first if it is not shown yet.
		/// </summary>
		public static void SetStatus(string strStatus)
		{
			if (_frmSplash == null)
			{
				_frmSplash = new SplashScreen();
				_frmSplash.Show();
			}
			_frmSplash.lblStatus.Text = strStatus;
			_frmSplash.Refresh();
		}

		/// <summary>
		/// Closes the window if it is shown.
		/// </summary>
		public static void CloseForm()
		{
			if (_frmSplash != null)
			{
				_frmSplash.Close();
				_frmSplash = null;
			}
		}
	}
}
