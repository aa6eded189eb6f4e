using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Cafechess.Parsers;
using Cafechess.Validation;
using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Data of a novelty, passed with Game_Selected: the sub-repertoire, the position before the
	/// novelty move with its side to move, and the squares of the move.
	/// </summary>
	public class gameEventArgs : EventArgs
	{
		public Guid Repertoire;
		public string FENnovelity;
		public enmColor ColorToMove;
		public string moveFrom;
		public string moveTo;
	}

	/// <summary>
	/// Lists the novelties in the player's games of the watched PGN file: for each game of the
	/// player, each sub-repertoire of the player's colour is followed along the main line until
	/// the opponent plays a move that is not among its candidate moves. Double-clicking a
	/// novelty raises Game_Selected. The window's place is stored in the ini when it closes.
	/// </summary>
	public class PGNGames : Form, IGameParserEvents
	{
		/// <summary>
		/// Raised with a gameEventArgs when the user activates a novelty.
		/// </summary>
		public event EventHandler Game_Selected;

		private ListView lvGames = new ListView();
		private Ini _boIni = null;
		private ResourceManager _coResourceManager = new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
		private IniManager _bomIniManager = null;
		private Repertoire[] _arrboRepertoire = null;
		private ArrayList _arrbomPositionManager = null;
		private ArrayList _arrbomCandidateMoveManager = null;
		private FenNotation _coFen = new FenNotation();
		private StandardValidation _coBitBoard = new StandardValidation();

		// the game being parsed
		private bool[] _arrbCheckRepertoire = null;
		private bool _bCheckGame = false;
		private int _nDepth = 0;
		private int _nMoveNumber = 1;
		private string _strWhite = string.Empty;
		private string _strBlack = string.Empty;
		private string _strResult = string.Empty;
		private string _strDate = string.Empty;
		private string _strEvent = string.Empty;

		public PGNGames()
		{
			this.Text = GetLocalization("PGNGames.Title");
			this.ClientSize = new Size(640, 300);
			lvGames.Dock = DockStyle.Fill;
			lvGames.View = View.Details;
			lvGames.FullRowSelect = true;
			lvGames.MultiSelect = false;
			foreach (string strColumn in new string[] { "White", "Black", "Result", "Date", "Event", "SubRepertoire", "Novelty" })
				lvGames.Columns.Add(GetLocalization("PGNGames." + strColumn), 90);
			lvGames.ItemActivate += new EventHandler(this.lvGames_ItemActivate);
			this.Controls.Add(lvGames);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PGNGames_Closing);

			_coFen.AddEvents(_coBitBoard);
			_coBitBoard.FenFormat = "{0} {1} {2} {3}";
		}

		/// <summary>
		/// Finds and lists the novelties of the player's games in the ini's watch file. The
		/// position and candidate move managers are index-parallel to the main repertoire's
		/// sub-repertoires.
		/// </summary>
		public void LoadGames(RepertoireManager bomRepertoireManager, Ini boIni, IniManager bomIniManager, ArrayList arrbomPositionManager, ArrayList arrbomCandidateMoveManager)
		{
			_boIni = boIni;
			_bomIniManager = bomIniManager;
			_arrbomPositionManager = arrbomPositionManager;
			_arrbomCandidateMoveManager = arrbomCandidateMoveManager;
			_arrboRepertoire = bomRepertoireManager.GetAllRepertoires();
			_arrbCheckRepertoire = new bool[_arrboRepertoire.Length];
			this.BackColor = boIni.PopupWindowsBackgroundColor;

			lvGames.Items.Clear();
			this.Cursor = Cursors.WaitCursor;
			try
			{
				PGNparser coParser = new PGNparser();
				coParser.Filename = boIni.WatchFile;
				coParser.AddEvents(this);
				coParser.Parse();
			}
			catch (Exception ex)
			{
				MessageBox.Show(GetLocalization("PGNGames.ReadingFailed") + " " + ex.Message, GetLocalization("PGNGames.ReadingFailedTitle"), MessageBoxButtons.OK);
			}
			this.Cursor = Cursors.Default;
		}

		private void lvGames_ItemActivate(object sender, EventArgs e)
		{
			if (Game_Selected != null && lvGames.SelectedItems.Count > 0)
				Game_Selected(this, (gameEventArgs)lvGames.SelectedItems[0].Tag);
		}

		private void PGNGames_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_boIni != null)
			{
				_boIni.WindowStartPositionNoveltyX = this.Location.X;
				_boIni.WindowStartPositionNoveltyY = this.Location.Y;
				_bomIniManager.SaveIni(_boIni);
			}
		}

		/// <summary>
		/// Checks the sub-repertoires of the player's colour once the player is found in a White
		/// or Black tag (a later Black tag wins, as in the game import).
		/// </summary>
		private void SetRepertoiresToCheck(enmColor udtPlayerColor)
		{
			_bCheckGame = true;
			for (int i = 0; i < _arrboRepertoire.Length; i++)
				_arrbCheckRepertoire[i] = _arrboRepertoire[i].Color == udtPlayerColor;
		}

		#region IGameParserEvents
		public void Starting(IGameParser iParser)
		{
		}

		public void NewGame(IGameParser iParser)
		{
			_bCheckGame = false;
			_nDepth = 0;
			_nMoveNumber = 1;
			_strWhite = _strBlack = _strResult = _strDate = _strEvent = string.Empty;
			_coFen.Parse(Consts.FEN_START_POSITION);
		}

		public void TagParsed(IGameParser iParser)
		{
			string strTag = iParser.Tag.ToLower();
			if (strTag == "white")
			{
				_strWhite = iParser.Value;
				if (_strWhite.ToLower() == _boIni.PlayerName.ToLower())
					SetRepertoiresToCheck(enmColor.White);
			}
			else if (strTag == "black")
			{
				_strBlack = iParser.Value;
				if (_strBlack.ToLower() == _boIni.PlayerName.ToLower())
					SetRepertoiresToCheck(enmColor.Black);
			}
			else if (strTag == "result")
				_strResult = iParser.Value;
			else if (strTag == "date")
				_strDate = iParser.Value;
			else if (strTag == "event")
				_strEvent = iParser.Value;
			else if (strTag == "fen")
				_coFen.Parse(iParser.Value);
		}

		/// <summary>
		/// Plays a main-line move and follows each checked sub-repertoire: a move among the
		/// candidate moves keeps it in play; any other move ends it, and if the opponent played
		/// it, it is a novelty. A position that is not in the sub-repertoire or has no candidate
		/// moves ends it without a novelty.
		/// </summary>
		public void MoveParsed(IGameParser iParser)
		{
			if (!_bCheckGame || _nDepth > 0 || (iParser.State != GameParserState.State.WHITEMOVE && iParser.State != GameParserState.State.BLACKMOVE))
				return;

			string strSANMove = iParser.Value;
			string strFENbefore = _coBitBoard.FenNotation;
			enmColor udtMover = _coBitBoard.SideToMove ? enmColor.White : enmColor.Black;
			if (!_coBitBoard.Move(strSANMove))
			{
				_bCheckGame = false;
				return;
			}
			string strFENafter = _coBitBoard.FenNotation;

			for (int i = 0; i < _arrboRepertoire.Length; i++)
			{
				if (!_arrbCheckRepertoire[i])
					continue;
				_arrbCheckRepertoire[i] = false;
				if (((PositionManager)_arrbomPositionManager[i]).GetPosition(strFENbefore) == null)
					continue;
				CandidateMove[] arrboCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[i]).GetCandidateMoves(strFENbefore);
				if (arrboCandidateMove == null || arrboCandidateMove.Length == 0)
					continue;
				foreach (CandidateMove boCandidateMove in arrboCandidateMove)
				{
					if (boCandidateMove.SANMove == strSANMove || boCandidateMove.AfterMoveFENnotation == strFENafter)
						_arrbCheckRepertoire[i] = true;
				}
				if (!_arrbCheckRepertoire[i] && udtMover != _arrboRepertoire[i].Color)
				{
					gameEventArgs objData = new gameEventArgs();
					objData.Repertoire = _arrboRepertoire[i].GUID;
					objData.FENnovelity = strFENbefore;
					objData.ColorToMove = udtMover;
					objData.moveFrom = _coBitBoard.MovedFrom;
					objData.moveTo = _coBitBoard.MovedTo;
					ListViewItem lvi = new ListViewItem(new string[] { _strWhite, _strBlack, _strResult, _strDate, _strEvent, _arrboRepertoire[i].Name,
						_nMoveNumber.ToString() + (udtMover == enmColor.White ? ". " : "... ") + strSANMove });
					lvi.Tag = objData;
					lvGames.Items.Add(lvi);
				}
			}
			if (udtMover == enmColor.Black)
				_nMoveNumber++;
		}

		public void EnterVariation(IGameParser iParser)
		{
			_nDepth++;
		}

		public void ExitVariation(IGameParser iParser)
		{
			_nDepth--;
		}

		public void ExitHeader(IGameParser iParser)
		{
		}

		public void CommentParsed(IGameParser iParser)
		{
		}

		public void NagParsed(IGameParser iParser)
		{
		}

		public void EndMarker(IGameParser iParser)
		{
		}

		public void Finished(IGameParser iParser)
		{
		}
		#endregion

		private string GetLocalization(string key)
		{
			return _coResourceManager.GetString(key);
		}
	}
}
