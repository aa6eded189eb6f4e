/*
 * A board control built on Cafechess ChessBoardII that displays positions of a single repertoire.
 * Initialize installs standard move validation with this control as its event sink. It also
 * subscribes to the repertoire's show event and to its move list's show and clear events. After
 * that, showing the repertoire loads either the start FEN or the position after the selected move,
 * and showing a move loads the FEN of the position it leads to. Pawn promotion asks the user for
 * the piece through a modal dialog.
 */
using System;
using System.Windows.Forms;
using Cafechess.Control.Chessboard;
using Cafechess.General.Chess;
using Cafechess.Validation;
using ChessPositionTrainer.ObjectModel;
using ChessPositionTrainer.components;
using ChessPositionTrainer.ObjectModel.BusinessObjects;
using ChessPositionTrainer.Utilities;
using Application = ChessPositionTrainer.ObjectModel.Application;

namespace ChessPositionTrainer.controls
{
	using Repertoire = ChessPositionTrainer.BusinessObjects.Firebird.Repertoire;
	using Move = ChessPositionTrainer.ObjectModel.BusinessObjects.Move;

	public class ChessBoard : Cafechess.Control.Chessboard.ChessBoardII, IChessBoard, Cafechess.Validation.IValidationEvents
	{
        private Tab _tab;
        public Tab Tab
        {
            get
            {
                return _tab;
            }
            set
            {
                _tab = value;
            }
        }
		private string _beforeMoveFEN = String.Empty;
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
		
		public ChessBoard()
		{
			
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
        }
		#endregion	


        /// <summary>
        /// Must be called once with the repertoire this board displays; a second call would add
        /// duplicate subscriptions and replace the validation.
        /// </summary>
        public void Initialize(Repertoire repertoire)
        {
            this.ChessBoardGui.Validation = new StandardValidation();
            // Registering this control routes validation callbacks, such as Promotion, to its
            // IValidationEvents methods.
            this.ChessBoardGui.Validation.AddEvents(this);
			this.AllowDrop = true;
            this.ChessBoardGui.IsEditting = false;
			this.ChessBoardGui.IsDrawing = false;
            this.ChessBoardGui.FenFormat = "{0} {1} {2} {3}";
            
            repertoire.MoveList.OnItemShow += new ItemShowHandler(this.MoveList_OnItemShow);
            repertoire.MoveList.OnItemCollectionClear += new CollectionClearHandler(this.MoveList_OnItemCollectionClear);
            repertoire.OnShow += new ItemShowHandler(this.repertoire_OnShow);
        }

        private void repertoire_OnShow(ItemBase item, EventArgs e)
        {
            if (item is Repertoire)
            {
                Repertoire repertoire = (Repertoire)item;
                // Uses the same rule as the candidate move list: no half moves means the start
                // position, otherwise the position after the selected move. Selected is assumed to
                // be set whenever any half move exists.
                if (repertoire.MoveList.GetNumberOfHalfMoves()==0)
                {
                    this.ChessBoardGui.FenNotation = Consts.FEN_START_POSITION;
                }
                else
                {
                    this.ChessBoardGui.FenNotation = repertoire.MoveList.Selected.RepertoireMovePly.RepertoirePositionAfterMove.FEN;
                }
            }

        }
        private void MoveList_OnItemShow(ItemBase item, EventArgs e)
        {
            if (item is Move)
            {
                Move move = item as Move;
                // Positions are reached through the ply's position after the move, not by
                // replaying moves on the board.
                this.ShowRepertoirePosition(move.RepertoireMovePly.RepertoirePositionAfterMove);
            }
        }
        private void MoveList_OnItemCollectionClear(ChessPositionTrainer.ObjectModel.CollectionBase collection, EventArgs e)
        {
            this.ClearRepertoirePosition();
        }

        #region show/clear position on the chessboard
        // updates the board for the current position
        private void ShowRepertoirePosition(RepertoirePosition repertoirePosition)
        {
            // A null position is ignored, so the board keeps showing whatever it displayed before.
            if (repertoirePosition != null)
            {
                this.ChessBoardGui.FenNotation = repertoirePosition.FEN;
            }
        }
        private void ClearRepertoirePosition()
        {
        }
        #endregion

        #region ValidationEvents implement
        public void KingIsStaleMated()
        {
        }

        public void KingIsInCheck()
        {
        }

        public void KingIsMated()
        {
        }

        public void KingIsFree()
        {
        }

        public void updateBoard(Operation op, string FromSquare, string ToSquare, Pieces aPiece)
        {
        }

        #region autopromotion
		/// <summary>
		/// Board input is disabled while the modal dialog is open and re-enabled once it closes.
		/// color true picks the white piece and false the black one. A dialog result outside the
		/// four cases leaves piece as the caller passed it in.
		/// </summary>
		public void Promotion(bool color, string square, ref Pieces piece) 
		{
			PawnPromotion moveDlg=new PawnPromotion();
            // The dialog's background colour comes from the application options.
            moveDlg.Init(Application.Options.PopupWindowsBackgroundColor);
			// Disable the Chessboard interaction
			this.Enabled = false;
			// Show the pawn promotion form
			moveDlg.ShowDialog();
			
			// Convert the selected piece to an Pieces object
			switch(moveDlg.Piece)
			{
                case Utilities.enmPiece.Knight: piece = color ? Cafechess.General.Chess.Pieces.WhiteKnight : Cafechess.General.Chess.Pieces.BlackKnight; break;
                case Utilities.enmPiece.Bishop: piece = color ? Cafechess.General.Chess.Pieces.WhiteBishop : Cafechess.General.Chess.Pieces.BlackBishop; break;
                case Utilities.enmPiece.Rook: piece = color ? Cafechess.General.Chess.Pieces.WhiteRook : Cafechess.General.Chess.Pieces.BlackRook; break;
                case Utilities.enmPiece.Queen: piece = color ? Cafechess.General.Chess.Pieces.WhiteQueen : Cafechess.General.Chess.Pieces.BlackQueen; break;
			}
			
			// Enabled the Chessboard interaction
			this.Enabled = true;
		}
        #endregion
        
        #region Dummy stuff
        public void finishedMove()
        {
            
        }
        #endregion

        #endregion

       
        #region preview methods
        public void AfterMove(Pieces piece, string from, string to)
        {
        }

        public void BeforeMove(Pieces piece, string from, string to)
        {
        }

        #endregion
    }    
}
