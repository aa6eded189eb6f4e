// Stand-in for the Cafechess engine library's xboard client (no registry serves that library).
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Cafechess.Events;

namespace Cafechess.Engines
{
	/// <summary>
	/// Runs a chess engine program that speaks the xboard protocol (GNU Chess, Crafty, ...) and hands
	/// each line it writes to the <see cref="IChessEngineEvents"/> callback for that kind of line. The
	/// lines are read on a background thread, so the callbacks run there.
	/// </summary>
	public class Xboard : IDisposable
	{
		private static readonly Regex _udtThinking = new Regex(@"^\s*\d+\S*\s+[-+]?\d+\s+\d+\s+\d+\s");
		// GNU Chess writes its prompt ("White (1) : ") in front of the next line.
		private static readonly Regex _udtPrompt = new Regex(@"^((White|Black) \(\d+\) : )+");
		private readonly IChessEngineEvents _objEvents;
		private readonly bool _bPost;
		private readonly AutoResetEvent _udtPong = new AutoResetEvent(false);
		private Process _objProcess;
		private StreamWriter _swInput;
		private Thread _thrRead;
		private bool _bAnalyzing;

		/// <param name="events">Receives the engine's lines.</param>
		/// <param name="post">True makes the engine write its thinking lines ("post"), false stops them ("nopost").</param>
		public Xboard(IChessEngineEvents events, bool post)
		{
			_objEvents = events;
			_bPost = post;
		}

		/// <summary>The engine program to run.</summary>
		public string Filename { get; set; }

		/// <summary>
		/// Starts the engine and returns once it answers a ping, with a new game in force mode (the
		/// engine moves for neither side). Throws if the program cannot be started or does not answer
		/// within ten seconds.
		/// </summary>
		public void Start()
		{
			ProcessStartInfo udtStart = new ProcessStartInfo(Filename);
			udtStart.UseShellExecute = false;
			udtStart.CreateNoWindow = true;
			udtStart.RedirectStandardInput = true;
			udtStart.RedirectStandardOutput = true;
			_objProcess = Process.Start(udtStart);
			// Written without a byte order mark, which an engine would read as part of its first command.
			_swInput = new StreamWriter(_objProcess.StandardInput.BaseStream, new UTF8Encoding(false));
			_swInput.AutoFlush = true;
			_swInput.NewLine = "\n";
			_thrRead = new Thread(ReadOutput);
			_thrRead.IsBackground = true;
			_thrRead.Start();

			Send("xboard");
			// The ping is repeated until a pong comes back: GNU Chess reads no further while starting
			// up unless more input arrives.
			int nPing = 0;
			do
			{
				if (_objProcess.HasExited || nPing == 100)
				{
					Dispose();
					throw new InvalidOperationException("The engine " + Filename + " does not answer.");
				}
				Send("ping " + ++nPing);
			}
			while (!_udtPong.WaitOne(100));
			Send("new");
			Send("force");
			Send(_bPost ? "post" : "nopost");
		}

		/// <summary>
		/// Sets up the position given in FEN (all six fields); leaves analysis mode first.
		/// </summary>
		public void SetBoard(string fen)
		{
			Analyze(false);
			Send("setboard " + fen);
		}

		/// <summary>
		/// Starts (true) or stops (false) analysing the position set up; the thinking lines go to
		/// <see cref="IChessEngineEvents.Analysis"/>.
		/// </summary>
		public void Analyze(bool on)
		{
			if (on != _bAnalyzing)
			{
				Send(on ? "analyze" : "exit");
				_bAnalyzing = on;
			}
		}

		/// <summary>
		/// Ends the engine (killing it if it does not quit within two seconds) and waits until its last
		/// line has been handed on, so no callback comes after this returns.
		/// </summary>
		public void Dispose()
		{
			if (_objProcess != null)
			{
				if (!_objProcess.HasExited)
				{
					Send("quit");
					if (!_objProcess.WaitForExit(2000))
					{
						_objProcess.Kill();
					}
				}
				_thrRead.Join();
				_objProcess.Dispose();
				_objProcess = null;
			}
		}

		private void Send(string command)
		{
			_swInput.WriteLine(command);
		}

		private void ReadOutput()
		{
			string strLine;
			while ((strLine = _objProcess.StandardOutput.ReadLine()) != null)
			{
				strLine = _udtPrompt.Replace(strLine, string.Empty);
				if (strLine.StartsWith("pong"))
				{
					_udtPong.Set();
				}
				else if (strLine.Trim().Length > 0)
				{
					Dispatch(strLine, new ChessEventArgs(strLine));
				}
			}
		}

		/// <summary>Picks the callback by the line's first word(s), as the xboard protocol names them.</summary>
		private void Dispatch(string line, ChessEventArgs e)
		{
			if (_udtThinking.IsMatch(line)) _objEvents.Analysis(this, e);
			else if (line.StartsWith("move ")) _objEvents.MakeMove(this, e);
			else if (line.StartsWith("Illegal move")) _objEvents.IllegalMove(this, e);
			else if (line.StartsWith("Error")) _objEvents.Error(this, e);
			else if (line.StartsWith("tellusererror ")) _objEvents.TellUserError(this, e);
			else if (line.StartsWith("telluser ")) _objEvents.TellUser(this, e);
			else if (line.StartsWith("askuser ")) _objEvents.AskUser(this, e);
			else if (line.StartsWith("tellicsnoalias ")) _objEvents.TellIcsNoAlias(this, e);
			else if (line.StartsWith("tellics ")) _objEvents.TellIcs(this, e);
			else if (line.StartsWith("tellall ")) _objEvents.TellAll(this, e);
			else if (line.StartsWith("tellothers ")) _objEvents.TellOthers(this, e);
			else if (line.StartsWith("tellopponent ")) _objEvents.TellOpponent(this, e);
			else if (line.StartsWith("offer draw")) _objEvents.OfferDraw(this, e);
			else if (line.StartsWith("1-0") || line.StartsWith("0-1") || line.StartsWith("1/2-1/2") || line.StartsWith("resign")) _objEvents.Results(this, e);
			else _objEvents.Information(this, e);
		}
	}
}
