// Stand-in for the Divelements wizard framework: a wizard control that shows its pages one at a time.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Divelements.WizardFramework
{
	/// <summary>
	/// Holds WizardPages (added to Controls) and shows SelectedPage, with Back, Next (Finish on a
	/// FinishPage) and Cancel buttons. Finish and Cancel close the form the wizard is on.
	/// </summary>
	public class Wizard : UserControl
	{
		private const int BannerHeight = 60;
		private const int ButtonBarHeight = 44;
		private readonly Button _btnBack = new Button();
		private readonly Button _btnNext = new Button();
		private readonly Button _btnCancel = new Button();
		private WizardPage _objSelectedPage;
		private string _strNextText = "&Next >";
		private string _strFinishText = "&Finish";

		/// <summary>Raised when the Cancel button is clicked, before the form closes.</summary>
		public event EventHandler Cancel;

		public Wizard()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			_btnBack.Text = "< &Back";
			_btnCancel.Text = "Cancel";
			_btnBack.Click += (sender, e) => SelectedPage = _objSelectedPage.PreviousPage;
			_btnNext.Click += BtnNext_Click;
			_btnCancel.Click += BtnCancel_Click;
			Controls.AddRange(new Control[] { _btnBack, _btnNext, _btnCancel });
		}

		#region Properties
		/// <summary>The page shown; setting it raises the page's BeforeDisplay first.</summary>
		public WizardPage SelectedPage
		{
			get { return _objSelectedPage; }
			set
			{
				value?.OnBeforeDisplay();
				_objSelectedPage = value;
				PerformLayout();
				Invalidate();
			}
		}

		/// <summary>Shown at the right of the banner of the inner pages.</summary>
		public Image BannerImage { get; set; }
		/// <summary>Shown at the left of the introduction and finish pages.</summary>
		public Image MarginImage { get; set; }
		/// <summary>Text of a help button; the wizard has none.</summary>
		public string HelpText { get; set; }

		public string PreviousText
		{
			get { return _btnBack.Text; }
			set { _btnBack.Text = value; }
		}

		public string NextText
		{
			get { return _strNextText; }
			set { _strNextText = value; UpdateButtons(); }
		}

		public string FinishText
		{
			get { return _strFinishText; }
			set { _strFinishText = value; UpdateButtons(); }
		}

		public string CancelText
		{
			get { return _btnCancel.Text; }
			set { _btnCancel.Text = value; }
		}

		private bool IsOuterPage => _objSelectedPage is IntroductionPage || _objSelectedPage is FinishPage;
		#endregion

		/// <summary>Enables Back and Next for the selected page and names Next "Finish" on a FinishPage.</summary>
		internal void UpdateButtons()
		{
			_btnBack.Enabled = _objSelectedPage?.PreviousPage != null;
			if (_objSelectedPage is FinishPage)
			{
				_btnNext.Text = _strFinishText;
				_btnNext.Enabled = true;
			}
			else
			{
				_btnNext.Text = _strNextText;
				_btnNext.Enabled = _objSelectedPage != null && _objSelectedPage.AllowMoveNext && _objSelectedPage.NextPage != null;
			}
		}

		/// <summary>Lays the selected page over the area between the banner (inner pages only) and the buttons, and hides the others.</summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int nTop = IsOuterPage ? 0 : BannerHeight;
			Rectangle rcPage = new Rectangle(0, nTop, ClientSize.Width, Math.Max(0, ClientSize.Height - ButtonBarHeight - nTop));
			foreach (Control objControl in Controls)
			{
				if (objControl is WizardPage)
				{
					objControl.Dock = DockStyle.None;
					objControl.Bounds = rcPage;
					objControl.Visible = objControl == _objSelectedPage;
				}
			}
			int y = ClientSize.Height - ButtonBarHeight + 10;
			_btnCancel.SetBounds(ClientSize.Width - 85, y, 75, 24);
			_btnNext.SetBounds(ClientSize.Width - 170, y, 75, 24);
			_btnBack.SetBounds(ClientSize.Width - 245, y, 75, 24);
			UpdateButtons();
		}

		/// <summary>Draws the banner of an inner page (title, description, image) and the line over the buttons.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int yLine = ClientSize.Height - ButtonBarHeight;
			g.DrawLine(SystemPens.ControlDark, 0, yLine, ClientSize.Width, yLine);
			if (_objSelectedPage == null || IsOuterPage)
			{
				return;
			}
			g.FillRectangle(SystemBrushes.Window, 0, 0, ClientSize.Width, BannerHeight);
			g.DrawLine(SystemPens.ControlDark, 0, BannerHeight - 1, ClientSize.Width, BannerHeight - 1);
			int nTextWidth = ClientSize.Width - 30;
			if (BannerImage != null)
			{
				g.DrawImage(BannerImage, ClientSize.Width - BannerImage.Width - 5, (BannerHeight - BannerImage.Height) / 2);
				nTextWidth -= BannerImage.Width;
			}
			using (Font fntTitle = new Font(Font, FontStyle.Bold))
			{
				TextRenderer.DrawText(g, _objSelectedPage.Text, fntTitle, new Rectangle(15, 8, nTextWidth, 18), SystemColors.WindowText, TextFormatFlags.Left);
			}
			TextRenderer.DrawText(g, _objSelectedPage.Description, Font, new Rectangle(30, 28, nTextWidth - 15, BannerHeight - 30), SystemColors.WindowText, TextFormatFlags.WordBreak);
		}

		private void BtnNext_Click(object sender, EventArgs e)
		{
			if (_objSelectedPage is FinishPage)
			{
				CloseForm(DialogResult.OK);
			}
			else
			{
				SelectedPage = _objSelectedPage.NextPage;
			}
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			Cancel?.Invoke(this, EventArgs.Empty);
			CloseForm(DialogResult.Cancel);
		}

		private void CloseForm(DialogResult udtResult)
		{
			Form frmHost = FindForm();
			if (frmHost != null)
			{
				frmHost.DialogResult = udtResult;
				frmHost.Close();
			}
		}
	}

	/// <summary>
	/// A page of a Wizard. Its Text and Description make the banner; ProceedText is shown at its foot.
	/// </summary>
	public class WizardPage : UserControl
	{
		private bool _bAllowMoveNext = true;
		private string _strProceedText = string.Empty;

		/// <summary>Raised when the wizard is about to show the page.</summary>
		public event EventHandler BeforeDisplay;

		public WizardPage()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public string Description { get; set; }
		public WizardPage NextPage { get; set; }
		public WizardPage PreviousPage { get; set; }

		/// <summary>Whether the Next button is enabled on this page.</summary>
		public bool AllowMoveNext
		{
			get { return _bAllowMoveNext; }
			set { _bAllowMoveNext = value; (Parent as Wizard)?.UpdateButtons(); }
		}

		/// <summary>A line at the foot of the page, such as "To continue, click Next."</summary>
		public string ProceedText
		{
			get { return _strProceedText; }
			set { _strProceedText = value; Invalidate(); }
		}

		protected Wizard Wizard => Parent as Wizard;

		internal void OnBeforeDisplay()
		{
			BeforeDisplay?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, _strProceedText, Font, new Rectangle(MarginWidth + 10, ClientSize.Height - 24, ClientSize.Width - MarginWidth - 20, 20), ForeColor, TextFormatFlags.Left);
		}

		/// <summary>Width of the image column at the left of the introduction and finish pages.</summary>
		protected virtual int MarginWidth => 0;

		/// <summary>Draws the wizard's MarginImage down the left, the Text as a title and the given text under it.</summary>
		protected void PaintOuterPage(Graphics g, string strText)
		{
			Image imgMargin = Wizard?.MarginImage;
			if (imgMargin != null)
			{
				g.DrawImage(imgMargin, 0, 0, MarginWidth, ClientSize.Height);
			}
			using (Font fntTitle = new Font(Font.FontFamily, 14f, FontStyle.Bold))
			{
				TextRenderer.DrawText(g, Text, fntTitle, new Rectangle(MarginWidth + 10, 10, ClientSize.Width - MarginWidth - 20, 50), ForeColor, TextFormatFlags.WordBreak);
			}
			TextRenderer.DrawText(g, strText, Font, new Rectangle(MarginWidth + 10, 65, ClientSize.Width - MarginWidth - 20, ClientSize.Height - 95), ForeColor, TextFormatFlags.WordBreak);
		}
	}

	/// <summary>
	/// The first page: the margin image, the Text as a title and IntroductionText.
	/// </summary>
	public class IntroductionPage : WizardPage
	{
		private string _strIntroductionText = string.Empty;

		public string IntroductionText
		{
			get { return _strIntroductionText; }
			set { _strIntroductionText = value; Invalidate(); }
		}

		protected override int MarginWidth => 164;

		protected override void OnPaint(PaintEventArgs e)
		{
			PaintOuterPage(e.Graphics, _strIntroductionText);
			base.OnPaint(e);
		}
	}

	/// <summary>
	/// The last page: the margin image, the Text as a title and FinishText; Next reads Finish there.
	/// </summary>
	public class FinishPage : WizardPage
	{
		private string _strFinishText = string.Empty;

		public string FinishText
		{
			get { return _strFinishText; }
			set { _strFinishText = value; Invalidate(); }
		}

		protected override int MarginWidth => 164;

		protected override void OnPaint(PaintEventArgs e)
		{
			PaintOuterPage(e.Graphics, _strFinishText);
			base.OnPaint(e);
		}
	}
}
