// Stand-in for the Cafechess chess library's PGN parser (no registry serves that library).
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Cafechess.Parsers
{
	/// <summary>The states a PGN parser reports.</summary>
	public class GameParserState
	{
		/// <summary>
		/// What the current token is: START for a game's start and its tags, MOVENUMBER for a move
		/// number (Value "12"), WHITEMOVE or BLACKMOVE for a move in SAN (Value "Nf3+").
		/// Comments, NAGs, variation marks and results keep the state of the token before them.
		/// </summary>
		public enum State
		{
			START = 0,
			MOVENUMBER,
			WHITEMOVE,
			BLACKMOVE,
			MoveNumber = MOVENUMBER,
			MoveWhite = WHITEMOVE,
			MoveBlack = BLACKMOVE
		}
	}

	/// <summary>The parser as its callbacks see it: the current token.</summary>
	public interface IGameParser
	{
		GameParserState.State State { get; }
		/// <summary>The name of the last tag ("White").</summary>
		string Tag { get; }
		/// <summary>The current token: a tag's value, a move number, a move, a comment's text, a NAG's number ("14"), a result.</summary>
		string Value { get; }
	}

	/// <summary>
	/// Callbacks of a <see cref="PGNparser"/>, in file order: Starting; per game NewGame,
	/// TagParsed per tag, ExitHeader before the first move text, MoveParsed per move number and
	/// per move, CommentParsed, NagParsed (also for "!", "?", "!!", "??", "!?", "?!" after a move:
	/// 1 to 6), EnterVariation at "(", ExitVariation at ")" (Value empty: every move has been
	/// given to MoveParsed), EndMarker at the result ("1-0", "0-1", "1/2-1/2", "*"; "*" too for
	/// a game that stops without one); Finished at the end of the file.
	/// </summary>
	public interface IGameParserEvents
	{
		void Starting(IGameParser iParser);
		void NewGame(IGameParser iParser);
		void TagParsed(IGameParser iParser);
		void ExitHeader(IGameParser iParser);
		void MoveParsed(IGameParser iParser);
		void CommentParsed(IGameParser iParser);
		void NagParsed(IGameParser iParser);
		void EnterVariation(IGameParser iParser);
		void ExitVariation(IGameParser iParser);
		void EndMarker(IGameParser iParser);
		void Finished(IGameParser iParser);
	}

	/// <summary>
	/// Reads a PGN file with any number of games and reports its tokens to every object given to
	/// AddEvents. It follows the side to move through move numbers ("12." White, "12..." Black)
	/// and variations; the moves themselves are not checked.
	/// </summary>
	public class PGNparser : IGameParser
	{
		#region Declarations
		private static readonly string[] _arrSuffix = { "!", "?", "!!", "??", "!?", "?!" };
		private ArrayList _arrEvents = new ArrayList();
		private string _strFilename = string.Empty;
		private GameParserState.State _udtState = GameParserState.State.START;
		private string _strTag = string.Empty;
		private string _strValue = string.Empty;

		private StringBuilder _sbToken = new StringBuilder();
		private bool _bInGame = false;
		private bool _bInHeader = false;
		private bool _bWhiteToMove = true;
		/// <summary>The side to move outside each open variation.</summary>
		private Stack _stackWhiteToMove = new Stack();
		#endregion

		#region IGameParser
		public GameParserState.State State
		{
			get { return _udtState; }
		}

		public string Tag
		{
			get { return _strTag; }
		}

		public string Value
		{
			get { return _strValue; }
		}
		#endregion

		/// <summary>The PGN file to read.</summary>
		public string Filename
		{
			get { return _strFilename; }
			set { _strFilename = value; }
		}

		public void AddEvents(IGameParserEvents iEvents)
		{
			_arrEvents.Add(iEvents);
		}

		/// <summary>Reads the file and reports it; Finished comes last even when reading fails.</summary>
		public void Parse()
		{
			try
			{
				string strText = File.ReadAllText(_strFilename);
				Fire(delegate (IGameParserEvents e) { e.Starting(this); });
				for (int i = 0; i < strText.Length; i++)
				{
					char c = strText[i];
					if (c == '{' || c == ';' || c == '[' || (c == '%' && (i == 0 || strText[i - 1] == '\n')))
					{
						EndToken();
						int nEnd = strText.IndexOf(c == '{' ? '}' : c == '[' ? ']' : '\n', i + 1);
						if (nEnd < 0) nEnd = strText.Length;
						string strContent = strText.Substring(i + 1, nEnd - i - 1);
						i = nEnd;
						if (c == '[')
							TagPair(strContent);
						else if (c != '%')
						{
							Set(_udtState, strContent.Trim());
							Fire(delegate (IGameParserEvents e) { e.CommentParsed(this); });
						}
					}
					else if (c == '(')
					{
						EndToken();
						MoveText();
						_stackWhiteToMove.Push(_bWhiteToMove);
						// A variation replaces the move just played, so its side moves first.
						_bWhiteToMove = !_bWhiteToMove;
						Fire(delegate (IGameParserEvents e) { e.EnterVariation(this); });
					}
					else if (c == ')')
					{
						EndToken();
						if (_stackWhiteToMove.Count > 0)
						{
							_bWhiteToMove = (bool)_stackWhiteToMove.Pop();
							Set(_udtState, string.Empty);
							Fire(delegate (IGameParserEvents e) { e.ExitVariation(this); });
						}
					}
					else if (char.IsWhiteSpace(c) || (c == '$' && _sbToken.Length > 0))
					{
						EndToken();
						if (c == '$') _sbToken.Append(c);
					}
					else
						_sbToken.Append(c);
				}
				EndToken();
				if (_bInGame)
					EndGame("*");
			}
			finally
			{
				Set(GameParserState.State.START, string.Empty);
				Fire(delegate (IGameParserEvents e) { e.Finished(this); });
			}
		}

		#region Tokens
		/// <summary>Reports the token gathered so far: a result, a NAG, a move number and/or a move.</summary>
		private void EndToken()
		{
			string strToken = _sbToken.ToString();
			_sbToken.Length = 0;
			if (strToken == string.Empty)
				return;
			if (strToken == "1-0" || strToken == "0-1" || strToken == "1/2-1/2" || strToken == "*")
			{
				if (_stackWhiteToMove.Count == 0)
					EndGame(strToken);
				return;
			}
			MoveText();
			if (strToken[0] == '$')
			{
				Set(_udtState, strToken.Substring(1));
				Fire(delegate (IGameParserEvents e) { e.NagParsed(this); });
				return;
			}
			int nDigits = 0;
			while (nDigits < strToken.Length && char.IsDigit(strToken[nDigits]))
				nDigits++;
			if (nDigits > 0 && nDigits < strToken.Length && strToken[nDigits] == '.')
			{
				string strRest = strToken.Substring(nDigits).TrimStart('.');
				Set(GameParserState.State.MOVENUMBER, strToken.Substring(0, nDigits));
				Fire(delegate (IGameParserEvents e) { e.MoveParsed(this); });
				// "12." is followed by White's move, "12..." by Black's.
				_bWhiteToMove = strToken.Length - nDigits - strRest.Length < 3;
				strToken = strRest;
			}
			if (strToken == string.Empty)
				return;
			string strMove = strToken.TrimEnd('!', '?');
			int nNag = Array.IndexOf(_arrSuffix, strToken.Substring(strMove.Length)) + 1;
			Set(_bWhiteToMove ? GameParserState.State.WHITEMOVE : GameParserState.State.BLACKMOVE, strMove);
			_bWhiteToMove = !_bWhiteToMove;
			Fire(delegate (IGameParserEvents e) { e.MoveParsed(this); });
			if (nNag > 0)
			{
				Set(_udtState, nNag.ToString());
				Fire(delegate (IGameParserEvents e) { e.NagParsed(this); });
			}
		}

		/// <summary>A tag pair such as <c>Event "Open"</c>; a tag after move text starts the next game.</summary>
		private void TagPair(string strContent)
		{
			if (_bInGame && !_bInHeader)
				EndGame("*");
			if (!_bInGame)
			{
				_bInGame = true;
				_bInHeader = true;
				_bWhiteToMove = true;
				Set(GameParserState.State.START, string.Empty);
				Fire(delegate (IGameParserEvents e) { e.NewGame(this); });
			}
			int nQuote = strContent.IndexOf('"');
			int nLastQuote = strContent.LastIndexOf('"');
			_strTag = (nQuote < 0 ? strContent : strContent.Substring(0, nQuote)).Trim();
			string strValue = nQuote < 0 || nLastQuote <= nQuote ? string.Empty : strContent.Substring(nQuote + 1, nLastQuote - nQuote - 1);
			Set(GameParserState.State.START, strValue.Replace("\\\"", "\"").Replace("\\\\", "\\"));
			// A set-up position may give Black the first move.
			if (_strTag.ToLower() == "fen")
				_bWhiteToMove = _strValue.IndexOf(" b") < 0;
			Fire(delegate (IGameParserEvents e) { e.TagParsed(this); });
		}

		/// <summary>Move text begins: a game without tags starts, or the tags of the game end.</summary>
		private void MoveText()
		{
			if (!_bInGame)
			{
				_bInGame = true;
				_bWhiteToMove = true;
				Set(GameParserState.State.START, string.Empty);
				Fire(delegate (IGameParserEvents e) { e.NewGame(this); });
			}
			else if (!_bInHeader)
				return;
			_bInHeader = false;
			Fire(delegate (IGameParserEvents e) { e.ExitHeader(this); });
		}

		private void EndGame(string strResult)
		{
			Set(_udtState, strResult);
			Fire(delegate (IGameParserEvents e) { e.EndMarker(this); });
			_bInGame = false;
			_bInHeader = false;
			_stackWhiteToMove.Clear();
		}

		private void Set(GameParserState.State udtState, string strValue)
		{
			_udtState = udtState;
			_strValue = strValue;
		}

		private delegate void GameParserCall(IGameParserEvents iEvents);

		private void Fire(GameParserCall call)
		{
			foreach (IGameParserEvents iEvents in _arrEvents)
				call(iEvents);
		}
		#endregion
	}
}
