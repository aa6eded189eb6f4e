/*
 * Fills the options form's two hide-selection combo boxes with entries that pair a chess enum
 * value, converted to an int, with a label read from the program's string resources. Localize
 * builds one list of piece choices and one list of board-area choices, calling GetLocalization
 * once per entry. It then binds each list as a combo box data source, so the control shows the
 * label and exposes the int as its selected value. GetLocalization resolves each label through a
 * resource manager tied to the assembly that holds ChessPositionTrainerConsole, so the text
 * follows the string resources for the current UI culture.
 */
using System.Data; 
using System.Collections; 
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;

namespace ChessPositionTrainer.Training.WindowsForms
{
	public partial class Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// Labels are looked up when this method runs, so calling it again after the UI culture
		/// changes rebuilds both lists with the new labels and replaces each combo box's
		/// DataSource.
		/// </summary>
		private void Localize()
		{
			// The order of the Add calls is the order of the drop-down entries, starting with the
			// Empty piece under the Pieces.None label.
			ArrayList pieces = new ArrayList();
			// Each entry stores the enum member as an int, so the combo box's SelectedValue is
			// that int, not the enum; a resource key with no entry gives a null label from
			// GetString.
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.Empty), GetLocalization("Pieces.None")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.All), GetLocalization("Pieces.All")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.AllPawns), GetLocalization("Pieces.AllPawns")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.AllKnights), GetLocalization("Pieces.AllKnights")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.AllBishops), GetLocalization("Pieces.AllBishops")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.AllRooks), GetLocalization("Pieces.AllRooks")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.AllQueens), GetLocalization("Pieces.AllQueens")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.AllKings), GetLocalization("Pieces.AllKings")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.AllMinors), GetLocalization("Pieces.AllMinors")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.AllNonPawns), GetLocalization("Pieces.AllNonPawns")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.BlackPawn), GetLocalization("Pieces.BlackPawn")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.BlackKnight), GetLocalization("Pieces.BlackKnight")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.BlackBishop), GetLocalization("Pieces.BlackBishop")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.BlackRook), GetLocalization("Pieces.BlackRook")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.BlackQueen), GetLocalization("Pieces.BlackQueen")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.BlackKing), GetLocalization("Pieces.BlackKing")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.WhitePawn), GetLocalization("Pieces.WhitePawn")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.WhiteKnight), GetLocalization("Pieces.WhiteKnight")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.WhiteBishop), GetLocalization("Pieces.WhiteBishop")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.WhiteRook), GetLocalization("Pieces.WhiteRook")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.WhiteQueen), GetLocalization("Pieces.WhiteQueen")));
			pieces.Add(new ChessPositionTrainer.components.ChessPiece(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.Pieces.WhiteKing), GetLocalization("Pieces.WhiteKing")));
	
			// ValueMember and DisplayMember are property names that the binding reads from each
			// list item, so they must exactly match public properties of ChessPiece; renaming
			// PieceID or Name on that type breaks this binding at run time.
			cboHidePieces.DataSource = pieces;
			cboHidePieces.ValueMember = "PieceID";
			cboHidePieces.DisplayMember = "Name";

			ArrayList areas = new ArrayList();
			// Area entries follow the same pattern as the pieces, with the heading enum's int as
			// the stored value and the resource text as the shown label; the three center regions
			// follow None and come before the eight compass directions.
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.None), GetLocalization("CompassHeading.None")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.SmallCenter), GetLocalization("CompassHeading.SmallCenter")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.BigCenter), GetLocalization("CompassHeading.BigCenter")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.BiggerCenter), GetLocalization("CompassHeading.BiggerCenter")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.North), GetLocalization("CompassHeading.North")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.NorthEast), GetLocalization("CompassHeading.NorthEast")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.NorthWest), GetLocalization("CompassHeading.NorthWest")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.South), GetLocalization("CompassHeading.South")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.SouthEast), GetLocalization("CompassHeading.SouthEast")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.SouthWest), GetLocalization("CompassHeading.SouthWest")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.East), GetLocalization("CompassHeading.East")));
			areas.Add(new ChessPositionTrainer.components.ChessCompassHeading(Utilities.TypConvert.ConvertToInt(Cafechess.General.Chess.CompassHeading.West), GetLocalization("CompassHeading.West")));

			// Assigning a new DataSource replaces whatever list cboHideArea was bound to before.
			cboHideArea.DataSource = areas;
			// This list binds CompassHeadingId, cased differently from the piece list's PieceID,
			// because each item type is bound by its own property name.
			cboHideArea.ValueMember = "CompassHeadingId";
			cboHideArea.DisplayMember = "Name";
		}

		/// <summary>
		/// Builds a new ResourceManager on every call, reading the
		/// ChessPositionTrainer.Languages.strings resources from the assembly that defines
		/// ChessPositionTrainerConsole. GetString looks up the current UI culture first, falls back
		/// to the neutral resources, returns null for an unknown key and throws
		/// MissingManifestResourceException if no resource set can be found.
		/// </summary>
		private string GetLocalization(string key)
		{
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
			return rm.GetString(key);
		}
	}
}
