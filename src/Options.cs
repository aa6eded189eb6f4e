/*
 * A settings dialog whose public properties copy values into its controls and read them back. The
 * caller sets the properties before showing the form and reads them after it closes. Text,
 * check-box and number settings live only in their controls. Colours and the list font are kept in
 * private fields, and each colour setter also paints a preview label. Radio-button groups are
 * converted to enum values, with a fixed fallback when no button in a group is checked.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ChessPositionTrainer
{
	public partial class Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// Returned by Abort and starts false, so a caller that reads Abort sees false unless the
		/// flag is set elsewhere in the class.
		/// </summary>
		bool _bAbort = false;
		/// <summary>
		/// Backing store for CandidateMoveListFont; it stays null until that setter runs, and only
		/// its Name is shown in txtFont.
		/// </summary>
		Font _objFont;
		/// <summary>
		/// These colour fields are the values the getters return, not the preview labels'
		/// BackColor. A colour whose setter never ran reads back as default(Color), which equals
		/// Color.Empty.
		/// </summary>
		Color _objPopupWindowsBackColor;
		Color _objHighlightLastMoveColor;
		Color _objChessboardWhiteSquareColor;
		Color _objChessboardBlackSquareColor;
		Color _objChessboardBorderColor;
		Color _objArrowColorGood;
		Color _objArrowColorBad;
		Color _objArrowColorInteresting;
		Color _objArrowColorDubios;
		Color _objArrowColorStandard;
		Color _objArrowColorNotFirstRanked;
		Color _objHighlightCorrectPieceColor;


		#region GUI-Elements
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private TD.SandDock.SandDockManager sandDockManager1;
		private TD.SandDock.DockContainer leftSandDock;
		private TD.SandDock.DockContainer rightSandDock;
		private TD.SandDock.DockContainer bottomSandDock;
		private TD.SandDock.DockContainer topSandDock;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private TD.SandDock.DocumentContainer documentContainer1;
		private TD.SandDock.DockControl dockControl1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnBrowserWatchFile;
		private System.Windows.Forms.Button brnBrowseArchiveFile;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtWatchFile;
		private System.Windows.Forms.TextBox txtArchiveFile;
		private System.Windows.Forms.TextBox txtPlayerName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAbort;
		private TD.SandDock.DockControl dockControl2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button btnChangeChessboardBlackSquareColor;
		private System.Windows.Forms.Button btnChangeChessboardWhiteSquareColor;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button btnResetChessboardUI;
		private System.Windows.Forms.Button btnResetColor;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnBrowseColour;
		private System.Windows.Forms.Button btnBrowseFonts;
		private System.Windows.Forms.TextBox txtFont;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton optOffice2003Renderer;
		private System.Windows.Forms.RadioButton optEverettRenderer;
		private System.Windows.Forms.RadioButton optWhidbey;
		private System.Windows.Forms.Label lblChessboardBlackSquareColor;
		private System.Windows.Forms.Label lblChessboardWhiteSquareColor;
		private System.Windows.Forms.RadioButton optChessboardChessMasterPieces;
		private System.Windows.Forms.RadioButton optChessboardClassicPieces;
		private TD.SandDock.DockControl dockControl3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton optNoHighlightingOfCandidateMoves;
		private System.Windows.Forms.RadioButton optHighlightOnlyFirstRankedCandidateMove;
		private System.Windows.Forms.RadioButton optHighlightAllCandidateMoves;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox chkLayoutNoColorForSubRepertoireTabs;
		private TD.SandDock.DockControl dockControl4;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.RadioButton optUpdateShowReminder;
		private System.Windows.Forms.RadioButton optUpdateAutoCheck;
		private System.Windows.Forms.RadioButton optUpdateNoCheck;
		private System.Windows.Forms.RadioButton optUpdateEveryDay;
		private System.Windows.Forms.RadioButton optUpdateEveryMonth;
		private System.Windows.Forms.RadioButton optUpdateEveryWeek;
		private System.Windows.Forms.RadioButton optUpdateEveryProgramStart;
		private System.Windows.Forms.GroupBox grpUpdateCheckInterval;
		private TD.SandDock.DockControl dockControl5;
		private System.Windows.Forms.CheckBox chkNoBoardSounds;
		private System.Windows.Forms.CheckBox chkNoTrainingSounds;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.NumericUpDown numHighlightingBorderWith;
		private TD.SandDock.DockControl dockControl6;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtXboardEnginePath;
		private System.Windows.Forms.CheckBox chkRunXboardEngineAnalysis;
		private System.Windows.Forms.Button btnXboardEnginePath;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button btnChangeChessboardBorderColor;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.CheckBox chkHideRankFileNames;
		private System.Windows.Forms.Label lblChessboardBorderColor;
		private System.Windows.Forms.Button btnArrowColorBad;
		private System.Windows.Forms.Label lblArrowColorBad;
		private System.Windows.Forms.Button btnArrowColorDubios;
		private System.Windows.Forms.Label lblArrowColorDubios;
		private System.Windows.Forms.Button btnArrowColorInteresting;
		private System.Windows.Forms.Label lblArrowColorInteresting;
		private System.Windows.Forms.Button btnArrowColorGood;
		private System.Windows.Forms.Label lblArrowColorGood;
		private System.Windows.Forms.Button btnArrowColorStandard;
		private System.Windows.Forms.Label lblArrowColorStandard;
		private System.Windows.Forms.Button btnArrowColorNotFirstRanked;
		private System.Windows.Forms.Label lblArrowColorNotFirstRanked;
		private System.Windows.Forms.CheckBox chkHighlightLastMove;
		private System.Windows.Forms.CheckBox chkArrowColorBasedOnAssessment;
		private System.Windows.Forms.RadioButton optHighlighAllBestMoves;
		private System.Windows.Forms.Button btnHighlightLastMoveColor;
		private System.Windows.Forms.Label lblHighlightLastMoveColor;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Button btnHighlightCorrectPieceColor;
		private System.Windows.Forms.Label lblHighlightCorrectPieceColor;
		private System.Windows.Forms.GroupBox grpArrowColors;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.NumericUpDown numArrowWidthStandard;
		private System.Windows.Forms.NumericUpDown numArrowWidthNotFirstRanked;
		private System.Windows.Forms.NumericUpDown numArrowWidthGood;
		private System.Windows.Forms.NumericUpDown numArrowWidthInteresting;
		private System.Windows.Forms.NumericUpDown numArrowWidthDubios;
		private System.Windows.Forms.NumericUpDown numArrowWidthBad;
		private System.Windows.Forms.CheckBox chkNoCheckForBetaVersion;
		private System.Windows.Forms.CheckBox chkRunXboardEngineAnalysisSorting;
		private System.Windows.Forms.CheckBox chkRunXboardEngineAnalysisRawOutput;
		/// <summary>
		/// Container released in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion


		#region Public Properties
		/// <summary>
		/// Read-only view of _bAbort.
		/// </summary>
		public bool Abort
		{
			get
			{
				return _bAbort;
			}
		}

		/// <summary>
		/// WatchFile, ArchiveFile and PlayerName are not buffered: each get returns whatever the
		/// text box holds at that moment, including edits the user has made.
		/// </summary>
		public string WatchFile
		{
			get
			{
				return txtWatchFile.Text;
			}
			set
			{
				txtWatchFile.Text = value;
			}
		}

		public string ArchiveFile
		{
			get
			{
				return txtArchiveFile.Text;
			}
			set
			{
				txtArchiveFile.Text = value;
			}
		}

		public string PlayerName
		{
			get
			{
				return txtPlayerName.Text;
			}
			set
			{
				txtPlayerName.Text = value;
			}
		}

		// option tab to display when opening the options window
		Utilities.enmOptionTab _udtOptionTab  = Utilities.enmOptionTab.Interface;
		/// <summary>
		/// Write-only; the value is stored in _udtOptionTab, which defaults to Interface when never
		/// set.
		/// </summary>
		public Utilities.enmOptionTab OptionTab
		{
			set
			{
				_udtOptionTab = value;
			}
		}

		/// <summary>
		/// The getter returns the Font object last assigned, not something rebuilt from txtFont.
		/// The setter dereferences value.Name, so a null font throws NullReferenceException before
		/// _objFont is updated.
		/// </summary>
		public System.Drawing.Font CandidateMoveListFont
		{
			get
			{
				return _objFont;
			}
			set
			{
				_objFont = value;
				// Only the family name is displayed; size and style stay in _objFont and are not
				// visible in the text box.
				txtFont.Text = value.Name;
			}
		}

		/// <summary>
		/// Besides storing the colour, the setter paints the form itself and both the OK and Abort
		/// buttons, so the dialog previews its own background.
		/// </summary>
		public System.Drawing.Color PopupWindowsBackgroundColor
		{
			get
			{
				return _objPopupWindowsBackColor;				
			}
			set
			{
				_objPopupWindowsBackColor = value;
				// this.BackColor is set from the field just assigned, so the form and the two
				// buttons always get the same value.
				this.BackColor = _objPopupWindowsBackColor;
				btnAbort.BackColor = value;
				btnOK.BackColor = value;
			}
		}

		/// <summary>
		/// The pattern used by every colour property: store in the field, then mirror into the
		/// matching label's BackColor as a swatch.
		/// </summary>
		public System.Drawing.Color ChessboardWhiteSquareColor
		{
			get
			{
				return _objChessboardWhiteSquareColor;
			}
			set
			{
				_objChessboardWhiteSquareColor = value;
				lblChessboardWhiteSquareColor.BackColor = _objChessboardWhiteSquareColor;
			}
		}

		public System.Drawing.Color ChessboardBlackSquareColor
		{
			get
			{
				return _objChessboardBlackSquareColor;
			}
			set
			{
				_objChessboardBlackSquareColor = value;
				lblChessboardBlackSquareColor.BackColor = _objChessboardBlackSquareColor;
			}
		}

		public System.Drawing.Color ChessboardBorderColor
		{
			get
			{
				return _objChessboardBorderColor;
			}
			set
			{
				_objChessboardBorderColor = value;
				lblChessboardBorderColor.BackColor = _objChessboardBorderColor;
			}
		}

		/// <summary>
		/// Maps the two piece-set radio buttons to Utilities.enmChessboardPieceSetType.
		/// </summary>
		public Utilities.enmChessboardPieceSetType ChessboardPieceSetType
		{
			get
			{
				// Chessmaster is tested first, so it wins if both buttons happen to be checked.
				if(optChessboardChessMasterPieces.Checked == true)
				{
					return Utilities.enmChessboardPieceSetType.Chessmaster;
				}
				else if(optChessboardClassicPieces.Checked == true)
				{
					return Utilities.enmChessboardPieceSetType.Classic;						
				}
				else
				{
					// When neither button is checked, for example after setting a value that
					// matches neither comparison below, the getter falls back to Classic.
					return Utilities.enmChessboardPieceSetType.Classic;						
				}
			}
			set
			{
				// Each button is checked only if value equals its enum member. A value matching no
				// member therefore leaves both unchecked, and the getter then reports Classic.
				optChessboardChessMasterPieces.Checked = (value == Utilities.enmChessboardPieceSetType.Chessmaster);
				optChessboardClassicPieces.Checked = (value == Utilities.enmChessboardPieceSetType.Classic);				
			}
		}

		/// <summary>
		/// Maps three radio buttons to enmUpdateCheckMode. The getter tests only NoCheck and
		/// AutoUpdate explicitly.
		/// </summary>
		public Utilities.enmUpdateCheckMode UpdateCheckMode
		{
			get
			{
				if(optUpdateNoCheck.Checked == true)
				{
					return Utilities.enmUpdateCheckMode.NoCheck;
				}
				else if(optUpdateAutoCheck.Checked == true)
				{
					return Utilities.enmUpdateCheckMode.AutoUpdate;						
				}
				else
				{
					// ShowReminder is returned both when optUpdateShowReminder is checked and when
					// no button is checked at all.
					return Utilities.enmUpdateCheckMode.ShowReminder;						
				}
			}
			set
			{
				// The three assignments are independent equality tests. Setting AutoUpdate yields
				// false, true, false for NoCheck, AutoUpdate and ShowReminder.
				optUpdateNoCheck.Checked = (value == Utilities.enmUpdateCheckMode.NoCheck);
				optUpdateAutoCheck.Checked = (value == Utilities.enmUpdateCheckMode.AutoUpdate);			
				optUpdateShowReminder.Checked = (value == Utilities.enmUpdateCheckMode.ShowReminder);
			}
		}

		/// <summary>
		/// Maps four interval radio buttons to enmUpdateCheckInterval, testing in order program
		/// start, day, week.
		/// </summary>
		public Utilities.enmUpdateCheckInterval UpdateCheckInterval
		{
			get
			{
				if(optUpdateEveryProgramStart.Checked == true)
				{
					return Utilities.enmUpdateCheckInterval.EveryProgramStart;
				}
				else if(optUpdateEveryDay.Checked == true)
				{
					return Utilities.enmUpdateCheckInterval.EveryDay;						
				}
				else if(optUpdateEveryWeek.Checked == true)
				{
					return Utilities.enmUpdateCheckInterval.EveryWeek;						
				}
				else
				{
					// EveryMonth is the fallback, returned when optUpdateEveryMonth is checked and
					// also when none of the four is.
					return Utilities.enmUpdateCheckInterval.EveryMonth;						
				}
			}
			set
			{
				// Setting EveryWeek checks only optUpdateEveryWeek and clears the other three.
				optUpdateEveryProgramStart.Checked = (value == Utilities.enmUpdateCheckInterval.EveryProgramStart);
				optUpdateEveryDay.Checked = (value == Utilities.enmUpdateCheckInterval.EveryDay);			
				optUpdateEveryWeek.Checked = (value == Utilities.enmUpdateCheckInterval.EveryWeek);
				optUpdateEveryMonth.Checked = (value == Utilities.enmUpdateCheckInterval.EveryMonth);
			}
		}

		/// <summary>
		/// NoCheckForBetaVersion, LayoutNoColorForSubRepertoireTabs, HighlightLastMove and the
		/// sound and engine flags below pass straight through to their check boxes' Checked state.
		/// </summary>
		public bool NoCheckForBetaVersion
		{
			get
			{
				return this.chkNoCheckForBetaVersion.Checked;
			}
			set
			{
				this.chkNoCheckForBetaVersion.Checked = value;
			}
		}


		public bool LayoutNoColorForSubRepertoireTabs
		{
			get
			{
				return chkLayoutNoColorForSubRepertoireTabs.Checked;
			}
			set
			{
				chkLayoutNoColorForSubRepertoireTabs.Checked = value;
			}
		}

		public bool HighlightLastMove
		{
			get
			{
				return chkHighlightLastMove.Checked;
			}
			set
			{
				chkHighlightLastMove.Checked = value;
			}
		}

		/// <summary>
		/// Backed by chkArrowColorBasedOnAssessment, not by a control named after the property.
		/// </summary>
		public bool HighlightBasedOnMoveEvaluation
		{
			get
			{
				return chkArrowColorBasedOnAssessment.Checked;
			}
			set
			{
				chkArrowColorBasedOnAssessment.Checked = value;
			}
		}

		/// <summary>
		/// Colour used for the last move; shown on lblHighlightLastMoveColor and independent of the
		/// HighlightLastMove check box.
		/// </summary>
		public System.Drawing.Color HighlightLastMoveColor
		{
			get
			{
				return _objHighlightLastMoveColor;
			}
			set
			{
				_objHighlightLastMoveColor = value;
				lblHighlightLastMoveColor.BackColor = _objHighlightLastMoveColor;
			}
		}

		/// <summary>
		/// Converts four radio buttons to enmMoveHighlighting. Tests run in this order: all
		/// candidates, top-ranked only, all best moves.
		/// </summary>
		public Utilities.enmMoveHighlighting HighlightCandidateMoves
		{
			get
			{
				if(optHighlightAllCandidateMoves.Checked == true)
				{
					return Utilities.enmMoveHighlighting.HighlightAllCandidateMoves;
				}
				else if(optHighlightOnlyFirstRankedCandidateMove.Checked == true)
				{
					return Utilities.enmMoveHighlighting.HighlightOnlyTopRankedCandidateMove;
				}
				else if(optHighlighAllBestMoves.Checked == true)
				{
					return Utilities.enmMoveHighlighting.HighlightAllBestMoves;
				}
				else
				{
					// Returned for optNoHighlightingOfCandidateMoves and also when no button is
					// checked, so an unmatched value written by the setter reads back as
					// NoHighlighting.
					return Utilities.enmMoveHighlighting.NoHighlighting;
				}
			}
			set
			{
				// Assigning every button from an equality test checks at most one of them. For
				// HighlightAllBestMoves, only optHighlighAllBestMoves ends up true.
				optHighlightAllCandidateMoves.Checked = (value == Utilities.enmMoveHighlighting.HighlightAllCandidateMoves);
				optHighlighAllBestMoves.Checked  = (value == Utilities.enmMoveHighlighting.HighlightAllBestMoves);
				optNoHighlightingOfCandidateMoves.Checked = (value == Utilities.enmMoveHighlighting.NoHighlighting);
				optHighlightOnlyFirstRankedCandidateMove.Checked = (value == Utilities.enmMoveHighlighting.HighlightOnlyTopRankedCandidateMove);
			}
		}

		/// <summary>
		/// The NumericUpDown holds a decimal. The getter truncates it toward zero with an int cast,
		/// so 2.7 would read back as 2 if decimal places are enabled.
		/// </summary>
		public int HighlightingBoxBorderWidth
		{
			get
			{
				return (int)numHighlightingBorderWith.Value;
			}
			set
			{
				// The int is widened to decimal. NumericUpDown.Value throws
				// ArgumentOutOfRangeException when the number lies outside the control's
				// Minimum..Maximum, so callers must pass a width within that range.
				numHighlightingBorderWith.Value = value;
			}
		}

		/// <summary>
		/// Each ArrowWidth property has the same shape: an int view of its own NumericUpDown, with
		/// truncation on read and a range check on write.
		/// </summary>
		public int ArrowWidthStandard
		{
			get
			{
				return (int)numArrowWidthStandard.Value;
			}
			set
			{
				numArrowWidthStandard.Value = value;
			}
		}

		public int ArrowWidthNotFirstRanked
		{
			get
			{
				return (int)numArrowWidthNotFirstRanked.Value;
			}
			set
			{
				numArrowWidthNotFirstRanked.Value = value;
			}
		}

		public int ArrowWidthGood
		{
			get
			{
				return (int)numArrowWidthGood.Value;
			}
			set
			{
				numArrowWidthGood.Value = value;
			}
		}

		public int ArrowWidthInteresting
		{
			get
			{
				return (int)numArrowWidthInteresting.Value;
			}
			set
			{
				numArrowWidthInteresting.Value = value;
			}
		}

		public int ArrowWidthDubios
		{
			get
			{
				return (int)numArrowWidthDubios.Value;
			}
			set
			{
				numArrowWidthDubios.Value = value;
			}
		}

		public int ArrowWidthBad
		{
			get
			{
				return (int)numArrowWidthBad.Value;
			}
			set
			{
				numArrowWidthBad.Value = value;
			}
		}

		/// <summary>
		/// The six candidate-move arrow colours (good, bad, dubios, interesting, standard, not
		/// first ranked) each pair a field with a preview label. Each width property above is
		/// edited separately on its own numeric control.
		/// </summary>
		public System.Drawing.Color HighlightCandidateMoveGoodColor
		{
			get
			{
				return _objArrowColorGood;
			}
			set
			{
				_objArrowColorGood = value;
				lblArrowColorGood.BackColor = _objArrowColorGood;
			}
		}

		public System.Drawing.Color HighlightCandidateMoveBadColor
		{
			get
			{
				return _objArrowColorBad;
			}
			set
			{
				_objArrowColorBad = value;
				lblArrowColorBad.BackColor = _objArrowColorBad;
			}
		}

		public System.Drawing.Color HighlightCandidateMoveDubiosColor
		{
			get
			{
				return _objArrowColorDubios;
			}
			set
			{
				_objArrowColorDubios = value;
				lblArrowColorDubios.BackColor = _objArrowColorDubios;
			}
		}

		public System.Drawing.Color HighlightCandidateMoveInterestingColor
		{
			get
			{
				return _objArrowColorInteresting;
			}
			set
			{
				_objArrowColorInteresting = value;
				lblArrowColorInteresting.BackColor = _objArrowColorInteresting;
			}
		}

		public System.Drawing.Color HighlightCandidateMoveStandardColor
		{
			get
			{
				return _objArrowColorStandard;
			}
			set
			{
				_objArrowColorStandard = value;
				lblArrowColorStandard.BackColor = _objArrowColorStandard;
			}
		}

		public System.Drawing.Color HighlightCandidateMoveNotFirstRankedColor
		{
			get
			{
				return _objArrowColorNotFirstRanked;
			}
			set
			{
				_objArrowColorNotFirstRanked = value;
				lblArrowColorNotFirstRanked.BackColor = _objArrowColorNotFirstRanked;
			}
		}

		/// <summary>
		/// Colour used to highlight the correct piece; stored and previewed the same way as the
		/// arrow colours.
		/// </summary>
		public System.Drawing.Color HighlightCorrectPieceColor
		{
			get
			{
				return _objHighlightCorrectPieceColor;
			}
			set
			{
				_objHighlightCorrectPieceColor = value;
				lblHighlightCorrectPieceColor.BackColor = _objHighlightCorrectPieceColor;
			}
		}

		/// <summary>
		/// Maps the three renderer radio buttons to enmRenderer. Everett is tested first, then
		/// Whidbey, then Office2003.
		/// </summary>
		public Utilities.enmRenderer Renderer
		{
			get
			{
				if(optEverettRenderer.Checked == true)
				{
					return Utilities.enmRenderer.EverettRenderer;
				}
				else if(optWhidbey.Checked == true)
				{
					return Utilities.enmRenderer.WhidbeyRenderer;
				}
				else if(optOffice2003Renderer.Checked == true)
				{
					return Utilities.enmRenderer.Office2003Renderer;
				}
				else
				{
					// With nothing checked the getter reports WhidbeyRenderer, the same value as
					// an explicit Whidbey choice.
					return Utilities.enmRenderer.WhidbeyRenderer;
				}
			}
			set
			{
				// Setting Office2003Renderer leaves optEverettRenderer and optWhidbey unchecked
				// and optOffice2003Renderer checked.
				optEverettRenderer.Checked = (value == Utilities.enmRenderer.EverettRenderer);
				optWhidbey.Checked = (value == Utilities.enmRenderer.WhidbeyRenderer);
				optOffice2003Renderer.Checked = (value == Utilities.enmRenderer.Office2003Renderer);
			}
		}

		/// <summary>
		/// True means the check box for disabling board sounds is ticked. The negative sense is
		/// kept through get and set.
		/// </summary>
		public bool NoBoardSounds
		{
			get
			{
				return chkNoBoardSounds.Checked;
			}
			set
			{
				chkNoBoardSounds.Checked = value;
			}
		}

	    public bool NoTrainingSounds
		{
			get
			{
				return chkNoTrainingSounds.Checked;
			}
			set
			{
				chkNoTrainingSounds.Checked = value;
			}
		}
		public bool HideRankFileNames
		{
			get
			{
				return chkHideRankFileNames.Checked;
			}
			set
			{
				chkHideRankFileNames.Checked = value;
			}
		}
		/// <summary>
		/// Path to the engine executable, read and written directly as the text box content with no
		/// validation here.
		/// </summary>
		public string XboardEnginePath
		{
			get
			{
				return txtXboardEnginePath.Text;
			}
			set
			{
				txtXboardEnginePath.Text= value;
			}
		}

		/// <summary>
		/// RunXboardEngineAnalysis, its RawOutput variant and its Sorting variant are three
		/// independent check boxes. The code here does not make one depend on another.
		/// </summary>
		public bool RunXboardEngineAnalysis
		{
			get
			{
				return chkRunXboardEngineAnalysis.Checked;
			}
			set
			{
				chkRunXboardEngineAnalysis.Checked = value;
			}
		}

		public bool RunXboardEngineAnalysisRawOutput
		{
			get
			{
				return chkRunXboardEngineAnalysisRawOutput.Checked;
			}
			set
			{
				chkRunXboardEngineAnalysisRawOutput.Checked = value;
			}
		}

		public bool RunXboardEngineAnalysisSorting
		{
			get
			{
				return chkRunXboardEngineAnalysisSorting.Checked;
			}
			set
			{
				chkRunXboardEngineAnalysisSorting.Checked = value;
			}
		}
		#endregion
		/// <summary>
		/// InitializeComponent creates the controls the properties touch. Every property except
		/// Abort, CandidateMoveListFont's getter and the colour getters dereferences a control, so
		/// they are used after construction.
		/// </summary>
		public Options()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose (disposing is true). On
			// the finalizer path they are left alone.
			if( disposing )
			{
				// The container can be null, so it is checked before Dispose is called on it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always runs, so the base Form releases its window and child controls on both paths.
			base.Dispose( disposing );
		}
	}
}
