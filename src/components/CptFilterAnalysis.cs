using System.Data;

using Cafechess.Engines;

using ChessPositionTrainer;

namespace ChessPositionTrainer.components
{
    /// <summary>
    /// This class represents a filter analysis to analyse the repertoire database.
    /// <seealso cref="IFilterAnalysis"/>
    /// </summary>
    public class CptFilterAnalysis : IFilterAnalysis
    {
        /// <summary>
        /// Initialises the analysis.
        /// </summary>
        public CptFilterAnalysis()
        {
            // The counter starts at 0 per instance, so the first filtered line gets hash 1.
            hashCounter = 0;
        }

        /// <summary>
        /// Counts the filtered line and assigns the running counter as hash code.
        /// </summary>
        /// <param name="sideToMove">Colour of side move</param>
        /// <param name="table">Analyse table (database)</param>
        /// <param name="score">The score of the moves</param>
        /// <param name="line">Line of moves</param>
        /// <param name="hash">Hash code</param>
        /// <returns>Always 1</returns>
        public int Filter(bool sideToMove, DataTable table, double score, string line, ref int hash)
        {
            // Each call returns a new hash regardless of its inputs, so no two lines filtered by
            // the same instance share a hash. For example, three calls give 1, 2, 3.
            hashCounter++;

            hash = hashCounter;

            return 1;
        }

        /// <summary>
        /// Returns the current hash code.
        /// </summary>
        /// <param name="hash"></param>
        /// <returns>Current hash code</returns>
        public int GetHashCode(string hash)
        {
            // The argument is ignored; the result is the number of lines filtered so far.
            return hashCounter;
        }

        /// <summary>
        /// Current hash code
        /// </summary>
        private int hashCounter = 0;
    }
}
