// Stand-in for the Cafechess engine library's callback interface (no registry serves that library).
using System;

namespace Cafechess.Engines
{
	/// <summary>
	/// What a chess engine says, one callback per kind of output line. <see cref="Xboard"/> calls these
	/// from its reading thread; each passes a <see cref="Cafechess.Events.ChessEventArgs"/> with the line.
	/// </summary>
	public interface IChessEngineEvents
	{
		/// <summary>A game result (1-0, 0-1, 1/2-1/2) or a resignation.</summary>
		void Results(object sender, EventArgs e);
		void TellUser(object sender, EventArgs e);
		void AskUser(object sender, EventArgs e);
		void TellUserError(object sender, EventArgs e);
		/// <summary>The engine plays a move ("move e2e4").</summary>
		void MakeMove(object sender, EventArgs e);
		/// <summary>Any line that no other callback takes.</summary>
		void Information(object sender, EventArgs e);
		void TellIcs(object sender, EventArgs e);
		void TellIcsNoAlias(object sender, EventArgs e);
		void OfferDraw(object sender, EventArgs e);
		void IllegalMove(object sender, EventArgs e);
		void TellAll(object sender, EventArgs e);
		/// <summary>A thinking line: depth, score, time, nodes and principal variation.</summary>
		void Analysis(object sender, EventArgs e);
		void Error(object sender, EventArgs e);
		void TellOthers(object sender, EventArgs e);
		void TellOpponent(object sender, EventArgs e);
	}
}
