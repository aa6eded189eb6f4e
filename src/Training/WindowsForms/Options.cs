/*
 * Defines the training options dialog as a Windows Form, with fields for the choice controls
 * (radio buttons, check boxes, numeric inputs and combo boxes) and the docking and image controls
 * laid out around them. The constructor builds all controls first and then localizes them. A
 * caller reads Abort once the dialog is finished. The caller may set PopupWindowsBackgroundColor
 * to recolor the form and its two buttons together. Dispose releases the designer component
 * container only on an explicit dispose, then always defers to the base form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer.Training.WindowsForms
{
	public partial class Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returns _bAbort, which starts as true and is never set to false in the code shown, so
		/// the dialog reports an abort unless other code in the class changes the field.
		/// </summary>
		public bool Abort { get { return _bAbort; } }

		/// <summary>
		/// Write-only; the chained assignment gives the form, btnAbort and btnOK the same color.
		/// Both buttons must already exist, so set this only after the constructor has run
		/// InitializeComponent.
		/// </summary>
		public Color PopupWindowsBackgroundColor { set {this.BackColor = btnAbort.BackColor = btnOK.BackColor = value; } }

		private ITrainingOptions iTrainingOptions;
		/// <summary>
		/// Defaults to aborted, so a closed dialog counts as cancelled unless something explicitly
		/// records a confirmation.
		/// </summary>
		private bool _bAbort = true;

		private ChessPositionTrainer.components.ChessPiece[] _chessPieceHideSelection ;
		private TrainingRepertoireManager coTrainingRepertoireManager;


		public Options()
		{
			// Creates every designer control first; Localize runs afterwards so that any control
			// it touches is already constructed.
			InitializeComponent();
			Localize();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is disposed only when disposing is true; on a finalizer path other
			// managed objects may already be gone, so only the base call runs.
			if ( disposing )
			{
				// Guarded because the container may never have been created.
				if( components != null )
					components.Dispose();
			}
			// Always reached, so the form's own window resources are released whichever path was
			// taken.
			base.Dispose( disposing );
		}
		#endregion

		private Panel panel2;
		private Button btnOK;
		private Button btnAbort;
		private TD.SandDock.DocumentContainer documentContainer1;
		private TD.SandDock.DockControl dockControl1;
		/// <summary>
		/// In Windows Forms, radio buttons that share a parent container are mutually exclusive, so
		/// each group box that holds a set of them yields a single selected choice.
		/// </summary>
		private GroupBox groupBox1;
		private RadioButton optOnlyCurrentLine;
		private RadioButton optAlwaysFromCurrentPosition;
		private RadioButton optAlwaysFromStart;
		private RadioButton optOnlyPositionsWithNames;
		private RadioButton optRandomPosition;
		private TD.SandDock.DockControl dockControl2;
		private GroupBox groupBox2;
		private RadioButton optQueryPlayAllSubVariations;
		private RadioButton optQueryWholeVariation;
		private RadioButton optQueryRandom;
		private Label label4;
		private Label label3;
		private GroupBox groupBox7;
		private RadioButton optVariationOnlyShowMoves;
		private RadioButton optVariationShowsMovesFirstAndPlayAfterwards;
		private RadioButton optVariationPlayMovesMyself;
		private CheckBox chkWaitForSpaceAfterLastMoveOfLine;
		private CheckBox chkShowMoveList;
		private CheckBox chkShowPositionCommentAfterLastMoveOfLine;
		/// <summary>
		/// NumericUpDown exposes Value as a decimal kept between Minimum and Maximum, so code
		/// reading these counts converts from decimal.
		/// </summary>
		private NumericUpDown numLookAheadMoves;
		private GroupBox groupBox4;
		private RadioButton optPlayWholeLine;
		private RadioButton optPlayTillMoveX;
		private NumericUpDown numPlayTillMove;
		private NumericUpDown numNumberOfCorrectRuns;
		private Label label11;
		private CheckBox chkHighlightLastMove;
		private TD.SandDock.DockControl dockControl4;
		private Label label15;
		private Label label14;
		private Label label13;
		private Label label12;
		private NumericUpDown numNumberOfMaxWrongMovesForShowPositionComment;
		private NumericUpDown numNumberOfMaxWrongMovesForShowCorrectMove;
		private NumericUpDown numNumberOfMaxWrongMovesForHighlightPiece;
		private NumericUpDown numNumberOfMaxWrongMovesForVariation;
		private Label label8;
		private CheckBox chkHighlightCorrectPiece;
		private CheckBox chkWrongMoveShowPositionComment;
		private CheckBox chkWrongMoveStartFromBeginningAgain;
		private NumericUpDown numNumberOfMaxWrongMovesForPosition;
		private CheckBox chkWaitForSpaceAfterWrongMove;
		private NumericUpDown numWaitTime;
		private CheckBox chkShowCorrectMove;
		private Label label2;
		private Label label1;
		private Label label6;
		private Label label5;
		private NumericUpDown numWrongMovePenalty;
		private TD.SandDock.DockControl dockControl5;
		private Label label10;
		private CheckBox chkShowMovesPerSecondIndicator;
		private CheckBox chkShowPositionCommentAlways;
		/// <summary>
		/// Holds the designer's non-visual components and is the one object Dispose releases
		/// explicitly.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label label7;
		private CheckBox chkActivateTimer;
		private NumericUpDown numMaxSecondsPerMove;
		private Label label9;
		private Label label16;
		private Label label17;
		private Label label19;
		private ToolTip toolTip1;
		private TD.SandDock.DockContainer topSandDock;
		private TD.SandDock.SandDockManager sandDockManager1;
		private TD.SandDock.DockContainer rightSandDock;
		private TD.SandDock.DockContainer leftSandDock;
		private TD.SandDock.DockContainer bottomSandDock;
		private TD.SandDock.DockControl tabVariationMode;
		private ImageList imagePiecesClassic;
		private ImageList imagePiecesChessmaster;
		private ImageList imageBoard;
		private TD.SandDock.DockControl dockControl3;
		private TD.SandDock.DockControl dockControl6;
		private Label label18;
		private GroupBox groupBox6;
		private Cafechess.Control.Chessboard.ChessBoardII coChessBoard;
		private ComboBox cboSubRepertoire;
		private CheckBox chkCheckAllSubRepertoires;
		private Label label20;
		private GroupBox groupBox10;
		private Label label21;
		private RadioButton optCorrectMoveAllNonNegativeMoves;
		private RadioButton optCorrectMoveAllBestMoves;
		private RadioButton optCorrectMoveTopRankedOnly;
		private RadioButton optContinueOnlyPreCalculatedMove;
		private RadioButton optContinueAllCorrectMoves;
		private RadioButton optPreCaculateOppositeColorAllMoves;
		private RadioButton optPreCaculateOppositeColorAllNonNegativeMoves;
		private RadioButton optPreCaculateOppositeColorAllBestMoves;
		private RadioButton optPreCaculateOppositeColorOnlyTopRankedMove;
		private RadioButton optPreCaculateUserColorAllNonNegativeMoves;
		private RadioButton optPreCaculateUserColorAllBestMoves;
		private RadioButton optPreCaculateUserColorOnlyTopRankedMove;
		private GroupBox grpCorrectMove;
		private GroupBox grpContinue;
		private GroupBox grpPreCalculating;
		private GroupBox grpPreCalculatingUserColor;
		private TD.SandDock.DockControl dockControl7;
		private ComboBox cboHideArea;
		private ComboBox cboHidePieces;
		private Label label22;
		private Label label23;
		private CheckBox chkHideDragging;
		private Label label24;
		private RadioButton optOnlyPositionsOfMissedCandidateMoves;
	}
}
