// Stand-in for the Cafechess engine library's analysis filter interface (no registry serves that library).
using System.Data;

namespace Cafechess.Engines
{
	/// <summary>
	/// Decides which thinking lines <see cref="CraftyAnalysis"/> keeps and under which key.
	/// </summary>
	public interface IFilterAnalysis
	{
		/// <summary>
		/// Looks at one thinking line before it goes into the analysis table.
		/// </summary>
		/// <param name="sideToMove">True when white is to move.</param>
		/// <param name="table">The analysis table, one row per key.</param>
		/// <param name="score">The line's score in pawns, from white's side.</param>
		/// <param name="line">The principal variation.</param>
		/// <param name="hash">In: the key CraftyAnalysis gives the line (its first move). Out: the key
		/// to keep it under; a line with a key already in the table replaces that row.</param>
		/// <returns>0 drops the line; more than 0 keeps it.</returns>
		int Filter(bool sideToMove, DataTable table, double score, string line, ref int hash);
	}
}
