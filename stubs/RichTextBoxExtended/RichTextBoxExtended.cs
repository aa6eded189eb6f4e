// Stand-in for the RichTextBoxExtended library: a rich text box under a formatting toolbar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RichTextBoxExtended
{
	/// <summary>
	/// What the stamp button writes at the caret. EditDate: the date and time of the edit.
	/// </summary>
	public enum StampActions
	{
		EditDate
	}

	/// <summary>
	/// A RichTextBox with a toolbar; each Show* flag shows one of the toolbar's buttons. Text and
	/// TextChanged are the box's.
	/// </summary>
	public class RichTextBoxExtended : UserControl
	{
		private readonly RichTextBox _rtbText = new RichTextBox();
		private readonly ToolStrip _tlsTools = new ToolStrip();
		private readonly ToolStripItem _btnSave, _btnFont, _btnFontSize, _btnBold, _btnItalic, _btnUnderline, _btnStrikeout;
		private readonly ToolStripItem _btnLeftJustify, _btnCenterJustify, _btnRightJustify, _btnColors, _btnUndo, _btnRedo, _btnStamp;

		public RichTextBoxExtended()
		{
			_rtbText.Dock = DockStyle.Fill;
			_rtbText.TextChanged += (sender, e) => OnTextChanged(e);
			_tlsTools.GripStyle = ToolStripGripStyle.Hidden;
			_btnSave = AddButton("Save", (sender, e) => Save());
			_btnFont = AddButton("Font", (sender, e) => ChooseFont());
			ToolStripComboBox cboFontSize = new ToolStripComboBox();
			cboFontSize.Items.AddRange(new object[] { "8", "9", "10", "11", "12", "14", "16", "18", "20", "24" });
			cboFontSize.SelectedIndexChanged += (sender, e) => SetSelectionFont(SelectionFont.FontFamily, Convert.ToSingle(cboFontSize.SelectedItem), SelectionFont.Style);
			_tlsTools.Items.Add(cboFontSize);
			_btnFontSize = cboFontSize;
			_btnBold = AddButton("B", (sender, e) => ToggleStyle(FontStyle.Bold));
			_btnItalic = AddButton("I", (sender, e) => ToggleStyle(FontStyle.Italic));
			_btnUnderline = AddButton("U", (sender, e) => ToggleStyle(FontStyle.Underline));
			_btnStrikeout = AddButton("S", (sender, e) => ToggleStyle(FontStyle.Strikeout));
			_btnLeftJustify = AddButton("Left", (sender, e) => _rtbText.SelectionAlignment = HorizontalAlignment.Left);
			_btnCenterJustify = AddButton("Center", (sender, e) => _rtbText.SelectionAlignment = HorizontalAlignment.Center);
			_btnRightJustify = AddButton("Right", (sender, e) => _rtbText.SelectionAlignment = HorizontalAlignment.Right);
			_btnColors = AddButton("Colour", (sender, e) => ChooseColor());
			_btnUndo = AddButton("Undo", (sender, e) => _rtbText.Undo());
			_btnRedo = AddButton("Redo", (sender, e) => _rtbText.Redo());
			_btnStamp = AddButton("Stamp", (sender, e) => Stamp());
			Controls.Add(_rtbText);
			Controls.Add(_tlsTools);
		}

		#region Properties
		public override string Text
		{
			get { return _rtbText.Text; }
			set { _rtbText.Text = value; }
		}

		public bool DetectURLs
		{
			get { return _rtbText.DetectUrls; }
			set { _rtbText.DetectUrls = value; }
		}

		public StampActions StampAction { get; set; }
		/// <summary>Colour of the stamp's text.</summary>
		public Color StampColor { get; set; } = Color.Blue;

		public bool ShowSave { get { return _btnSave.Available; } set { _btnSave.Available = value; } }
		public bool ShowFont { get { return _btnFont.Available; } set { _btnFont.Available = value; } }
		public bool ShowFontSize { get { return _btnFontSize.Available; } set { _btnFontSize.Available = value; } }
		public bool ShowBold { get { return _btnBold.Available; } set { _btnBold.Available = value; } }
		public bool ShowItalic { get { return _btnItalic.Available; } set { _btnItalic.Available = value; } }
		public bool ShowUnderline { get { return _btnUnderline.Available; } set { _btnUnderline.Available = value; } }
		public bool ShowStrikeout { get { return _btnStrikeout.Available; } set { _btnStrikeout.Available = value; } }
		public bool ShowLeftJustify { get { return _btnLeftJustify.Available; } set { _btnLeftJustify.Available = value; } }
		public bool ShowCenterJustify { get { return _btnCenterJustify.Available; } set { _btnCenterJustify.Available = value; } }
		public bool ShowRightJustify { get { return _btnRightJustify.Available; } set { _btnRightJustify.Available = value; } }
		public bool ShowColors { get { return _btnColors.Available; } set { _btnColors.Available = value; } }
		public bool ShowUndo { get { return _btnUndo.Available; } set { _btnUndo.Available = value; } }
		public bool ShowRedo { get { return _btnRedo.Available; } set { _btnRedo.Available = value; } }
		public bool ShowStamp { get { return _btnStamp.Available; } set { _btnStamp.Available = value; } }

		private Font SelectionFont => _rtbText.SelectionFont ?? _rtbText.Font;
		#endregion

		#region Toolbar actions
		private ToolStripItem AddButton(string strText, EventHandler udtClick)
		{
			return _tlsTools.Items.Add(strText, null, udtClick);
		}

		private void SetSelectionFont(FontFamily objFamily, float fSize, FontStyle udtStyle)
		{
			_rtbText.SelectionFont = new Font(objFamily, fSize, udtStyle);
			_rtbText.Focus();
		}

		private void ToggleStyle(FontStyle udtStyle)
		{
			SetSelectionFont(SelectionFont.FontFamily, SelectionFont.Size, SelectionFont.Style ^ udtStyle);
		}

		private void ChooseFont()
		{
			using (FontDialog dlgFont = new FontDialog())
			{
				dlgFont.Font = SelectionFont;
				if (dlgFont.ShowDialog(this) == DialogResult.OK)
				{
					SetSelectionFont(dlgFont.Font.FontFamily, dlgFont.Font.Size, dlgFont.Font.Style);
				}
			}
		}

		private void ChooseColor()
		{
			using (ColorDialog dlgColor = new ColorDialog())
			{
				dlgColor.Color = _rtbText.SelectionColor;
				if (dlgColor.ShowDialog(this) == DialogResult.OK)
				{
					_rtbText.SelectionColor = dlgColor.Color;
				}
			}
		}

		private void Save()
		{
			using (SaveFileDialog dlgSave = new SaveFileDialog())
			{
				dlgSave.Filter = "Rich text (*.rtf)|*.rtf";
				if (dlgSave.ShowDialog(this) == DialogResult.OK)
				{
					_rtbText.SaveFile(dlgSave.FileName);
				}
			}
		}

		/// <summary>Writes the stamp at the caret in StampColor; the text after it keeps the colour it had.</summary>
		private void Stamp()
		{
			Color udtColor = _rtbText.SelectionColor;
			_rtbText.SelectionColor = StampColor;
			_rtbText.SelectedText = DateTime.Now.ToString() + ": ";
			_rtbText.SelectionColor = udtColor;
			_rtbText.Focus();
		}
		#endregion
	}
}
