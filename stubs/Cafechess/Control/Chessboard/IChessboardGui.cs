// Stand-in for the Cafechess board control library's board interface (no registry serves that library).
using System.Drawing;
using Cafechess.Validation;

namespace Cafechess.Control.Chessboard
{
	/// <summary>
	/// What a program does with a board on the screen (<see cref="ChessBoardII.ChessBoardGui"/>): its
	/// position, the rules its moves go through, its look and its layers of marks. Squares are
	/// names such as "e4".
	/// </summary>
	public interface IChessboardGui
	{
		/// <summary>
		/// The position as FEN, as the <see cref="Validation"/> gives it (laid out by
		/// <see cref="FenFormat"/>); set parses a FEN into the validation and shows it. While
		/// editing, get gives the edited placement with the validation's other fields.
		/// </summary>
		string FenNotation { get; set; }

		/// <summary>The validation's FenFormat: the layout of <see cref="FenNotation"/>.</summary>
		string FenFormat { get; set; }

		/// <summary>The placement as the picture shows it: turned half round when <see cref="IsFlipped"/>.</summary>
		string ImageFenNotation { get; }

		/// <summary>The rules a move made on the board goes through, and whose callbacks report it.</summary>
		StandardValidation Validation { get; set; }

		/// <summary>Black's side at the bottom.</summary>
		bool IsFlipped { get; set; }

		/// <summary>Position editing: pieces are placed, moved and taken away freely, without the validation.</summary>
		bool IsEditting { get; set; }

		/// <summary>The mouse draws arrows on the active layer instead of moving pieces.</summary>
		bool IsDrawing { get; set; }

		/// <summary>Width in pixels of the border round the squares.</summary>
		int BoarderWidth { get; }

		/// <summary>The layer that ClearLayer, Highlight, Arrow, Circle and LayerNotation work on.</summary>
		Layers ActiveLayer { get; set; }

		/// <summary>The active layer's marks as a notation that DrawingLayer.FromString reads, its squares as the picture shows them (turned when flipped).</summary>
		string LayerNotation { get; }

		void ColorSquares(Color white, Color black);

		void ColorBoarder(Color boarder);

		/// <summary>Takes every mark off the active layer.</summary>
		void ClearLayer();

		/// <summary>Frames the square on the active layer with a line of the width.</summary>
		void Highlight(Color color, int width, string square);

		/// <summary>Draws an arrow between the squares' centres on the active layer.</summary>
		void Arrow(Color color, int width, string from, string to);

		/// <summary>Draws a circle in the square on the active layer.</summary>
		void Circle(Color color, int width, string square);
	}
}
