/*
 * Extends ChessBoardII with four image lists loaded from its resource file: classic pieces at 129
 * px, Chessmaster pieces at 46 px and 24-bit colour, and board and highlight images at 160 px. All
 * four lists are created inside the components container, so disposing the control disposes them
 * too. Set, ResetHighlighting, HighlightedSquare and DeHighlightedSquare have empty bodies, so
 * calling them has no effect.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Cafechess.General;
using Cafechess.Control.Chessboard;
using Cafechess.Validation;
using ChessPositionTrainer.Utilities;


namespace ChessPositionTrainer.controls
{
	/// <summary>
	/// Zusammenfassung für ChessboardManager.
	/// </summary>
	/// 
	public class ChessBoardManager : Cafechess.Control.Chessboard.ChessBoardII
	{
		private System.Windows.Forms.ImageList imagePiecesClassic;
		private System.Windows.Forms.ImageList imagePiecesChessmaster;
		private System.Windows.Forms.ImageList imageBoard;
		private System.Windows.Forms.ImageList imageHighlights;
		private System.Collections.ArrayList _arrHighlightedSquares = new System.Collections.ArrayList();
		private System.Collections.ArrayList _arrSquareHighlight = new System.Collections.ArrayList();
		private System.ComponentModel.IContainer components = null;

		public ChessBoardManager()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on explicit disposal does it release the container, and with it the four image
			// lists. The base class is disposed in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChessBoardManager));
			this.imagePiecesClassic = new System.Windows.Forms.ImageList(this.components);
			this.imagePiecesChessmaster = new System.Windows.Forms.ImageList(this.components);
			this.imageBoard = new System.Windows.Forms.ImageList(this.components);
			this.imageHighlights = new System.Windows.Forms.ImageList(this.components);
			// 
			// imagePiecesClassic
			// 
			this.imagePiecesClassic.ImageSize = new System.Drawing.Size(129, 129);
			this.imagePiecesClassic.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagePiecesClassic.ImageStream")));
			this.imagePiecesClassic.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imagePiecesChessmaster
			// 
			this.imagePiecesChessmaster.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imagePiecesChessmaster.ImageSize = new System.Drawing.Size(46, 46);
			this.imagePiecesChessmaster.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagePiecesChessmaster.ImageStream")));
			this.imagePiecesChessmaster.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageBoard
			// 
			this.imageBoard.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageBoard.ImageSize = new System.Drawing.Size(160, 160);
			this.imageBoard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageBoard.ImageStream")));
			this.imageBoard.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageHighlights
			// 
			this.imageHighlights.ImageSize = new System.Drawing.Size(160, 160);
			this.imageHighlights.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageHighlights.ImageStream")));
			this.imageHighlights.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ChessBoardManager
			// 
			this.Name = "ChessBoardManager";
			this.Size = new System.Drawing.Size(264, 267);

		}
		#endregion
		public void Set(enmChessboardPieceSetType oChessBoardPieceSetType,
						Color oChessboardWhiteSquareColor,
						Color oChessBoardBlackSquareColor,
						Color oHighlightColor,
						int oHighlightingBoxBorderWidth)
		{
		}

		#region Public Methods

		public void ResetHighlighting()
		{
		}

		public void HighlightedSquare(string strSquare)
		{
		}

		public void DeHighlightedSquare(string strSquare)
		{
		}
		#endregion

	}
}
