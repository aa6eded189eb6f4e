using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Cafechess.Control.Chessboard;
using Cafechess.General.Chess;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Dialog that sets up a position on a board in editing mode: a click puts the piece chosen in
	/// the palette on a square (or takes it off again), a drag moves a piece (off the board: away),
	/// a right click empties a square. <see cref="FEN"/> gives the position in the four fields the
	/// program stores: placement, side to move, castling rights, en passant square ("-").
	/// </summary>
	public class EditPosition : Form
	{
		private ResourceManager _coResourceManager = new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
		private const string EMPTY_BOARD = "8/8/8/8/8/8/8/8 w - -";
		private ChessBoardII _objChessboard = new ChessBoardII();
		private RadioButton rbWhiteToMove = new RadioButton();
		private RadioButton rbBlackToMove = new RadioButton();
		/// <summary>The castling rights in the order of the FEN letters K, Q, k, q.</summary>
		private CheckBox[] _arrCastling = new CheckBox[4];

		public EditPosition()
		{
			this.Text = GetLocalization("EditPosition.Title");
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(640, 424);

			_objChessboard.SetBounds(12, 12, 400, 400);
			_objChessboard.FenFormat = "{0} {1} {2} {3}";
			_objChessboard.IsEditting = true;
			this.Controls.Add(_objChessboard);

			// The palette: white pieces on the left, black ones on the right, and an empty square.
			for (int i = 0; i < 13; i++)
			{
				RadioButton rbPiece = new RadioButton();
				rbPiece.Appearance = Appearance.Button;
				rbPiece.TextAlign = ContentAlignment.MiddleCenter;
				rbPiece.Font = new Font(this.Font, FontStyle.Bold);
				if (i < 12)
				{
					rbPiece.Tag = (Pieces)(1 << (i % 6 + (i < 6 ? 0 : 6)));
					rbPiece.Text = "PNBRQK"[i % 6].ToString();
					rbPiece.BackColor = i < 6 ? Color.White : Color.Black;
					rbPiece.ForeColor = i < 6 ? Color.Black : Color.White;
					rbPiece.SetBounds(424 + (i / 6) * 40, 12 + (5 - i % 6) * 40, 36, 36);
				}
				else
				{
					rbPiece.Tag = Pieces.None;
					rbPiece.Text = GetLocalization("EditPosition.Empty");
					rbPiece.SetBounds(424, 252, 76, 26);
					rbPiece.Checked = true;
				}
				rbPiece.CheckedChanged += new EventHandler(this.rbPiece_CheckedChanged);
				this.Controls.Add(rbPiece);
			}

			Button bttnClear = new Button();
			bttnClear.Text = GetLocalization("EditPosition.ClearBoard");
			bttnClear.SetBounds(512, 12, 116, 23);
			bttnClear.Click += new EventHandler(this.bttnClear_Click);
			Button bttnStart = new Button();
			bttnStart.Text = GetLocalization("EditPosition.StartPosition");
			bttnStart.SetBounds(512, 41, 116, 23);
			bttnStart.Click += new EventHandler(this.bttnStart_Click);

			GroupBox grpSideToMove = new GroupBox();
			grpSideToMove.Text = GetLocalization("EditPosition.SideToMove");
			grpSideToMove.SetBounds(512, 244, 116, 80);
			rbWhiteToMove.Text = GetLocalization("Label.White");
			rbWhiteToMove.SetBounds(8, 20, 100, 24);
			rbWhiteToMove.Checked = true;
			rbBlackToMove.Text = GetLocalization("Label.Black");
			rbBlackToMove.SetBounds(8, 48, 100, 24);
			grpSideToMove.Controls.AddRange(new Control[] { rbWhiteToMove, rbBlackToMove });

			GroupBox grpCastling = new GroupBox();
			grpCastling.Text = GetLocalization("EditPosition.Castling");
			grpCastling.SetBounds(512, 76, 116, 160);
			string[] arrCastlingText = { GetLocalization("Label.White") + " O-O", GetLocalization("Label.White") + " O-O-O",
				GetLocalization("Label.Black") + " O-O", GetLocalization("Label.Black") + " O-O-O" };
			for (int i = 0; i < 4; i++)
			{
				_arrCastling[i] = new CheckBox();
				_arrCastling[i].Text = arrCastlingText[i];
				_arrCastling[i].SetBounds(8, 20 + i * 34, 104, 30);
				grpCastling.Controls.Add(_arrCastling[i]);
			}

			Button bttnOK = new Button();
			bttnOK.Text = "OK";
			bttnOK.DialogResult = DialogResult.OK;
			bttnOK.SetBounds(464, 389, 80, 23);
			Button bttnCancel = new Button();
			bttnCancel.Text = GetLocalization("Button.Cancel");
			bttnCancel.DialogResult = DialogResult.Cancel;
			bttnCancel.SetBounds(548, 389, 80, 23);
			this.AcceptButton = bttnOK;
			this.CancelButton = bttnCancel;
			this.Controls.AddRange(new Control[] { bttnClear, bttnStart, grpSideToMove, grpCastling, bttnOK, bttnCancel });
		}

		/// <summary>
		/// The position edited. Set shows a FEN on the board; get gives placement, side to move,
		/// the castling rights whose king and rook stand on their squares, and "-" for en passant.
		/// </summary>
		public string FEN
		{
			get
			{
				string strPlacement = _objChessboard.FenNotation.Split(' ')[0];
				// The squares from a8 to h1, one character each ('.' for empty).
				string strSquares = string.Empty;
				foreach (char c in strPlacement)
					strSquares += char.IsDigit(c) ? new string('.', c - '0') : c == '/' ? string.Empty : c.ToString();
				string strCastling = string.Empty;
				int[] arrKing = { 60, 60, 4, 4 }, arrRook = { 63, 56, 7, 0 };
				for (int i = 0; i < 4; i++)
					if (_arrCastling[i].Checked && strSquares[arrKing[i]] == (i < 2 ? 'K' : 'k') && strSquares[arrRook[i]] == (i < 2 ? 'R' : 'r'))
						strCastling += "KQkq"[i];
				return string.Format("{0} {1} {2} -", strPlacement, rbBlackToMove.Checked ? "b" : "w", strCastling == string.Empty ? "-" : strCastling);
			}
			set
			{
				_objChessboard.FenNotation = value;
				string[] arrField = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				rbBlackToMove.Checked = arrField.Length > 1 && arrField[1] == "b";
				rbWhiteToMove.Checked = !rbBlackToMove.Checked;
				for (int i = 0; i < 4; i++)
					_arrCastling[i].Checked = arrField.Length > 2 && arrField[2].IndexOf("KQkq"[i]) >= 0;
			}
		}

		/// <summary>Sets the dialog's background colour.</summary>
		public void Init(Color udtBackgroundColor)
		{
			this.BackColor = udtBackgroundColor;
		}

		/// <summary>Colours the board's squares and border.</summary>
		public void SetColors(Color udtWhiteSquare, Color udtBlackSquare, Color udtBoarder)
		{
			_objChessboard.ColorSquares(udtWhiteSquare, udtBlackSquare);
			_objChessboard.ColorBoarder(udtBoarder);
		}

		private void rbPiece_CheckedChanged(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked)
				_objChessboard.EditPiece = (Pieces)((RadioButton)sender).Tag;
		}

		private void bttnClear_Click(object sender, EventArgs e)
		{
			_objChessboard.FenNotation = EMPTY_BOARD;
		}

		private void bttnStart_Click(object sender, EventArgs e)
		{
			this.FEN = Consts.FEN_START_POSITION;
		}

		private string GetLocalization(string key)
		{
			return _coResourceManager.GetString(key);
		}
	}
}
