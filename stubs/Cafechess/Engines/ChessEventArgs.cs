// Stand-in for the Cafechess engine library's event arguments (no registry serves that library).
using System;

namespace Cafechess.Events
{
	/// <summary>
	/// One line of engine output, as the engine wrote it.
	/// </summary>
	public class ChessEventArgs : EventArgs
	{
		public ChessEventArgs(string information)
		{
			Information = information;
		}

		/// <summary>The engine's line.</summary>
		public string Information { get; }
	}
}
