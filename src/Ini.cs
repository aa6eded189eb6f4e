/*
 * Exposes the program's saved settings as typed properties over the string-keyed Data store
 * inherited from BusinessObject. Each getter reads one column and converts it: text through
 * Convert.ToString, numbers, flags and enums through TypConvert helpers or Convert.ToInt16,
 * colours as packed ARGB integers, and the candidate-move font as three separate name, size and
 * style columns. Setters write the reverse form: flags as Int16 1 or 0, enums mostly as integers,
 * colours through ToArgb. Many getters substitute a default when the column holds DBNull, when a
 * colour reads as zero, when the font name is empty, or when a number falls below a floor, so
 * callers get a usable value before anything was stored. The properties keep no state of their own
 * and every read and write goes straight to Data, so no call order is required.
 */
using System;
using ChessPositionTrainer.Utilities;
using System.Drawing;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Depends entirely on the Data indexer from BusinessObject. Every column name is a string
	/// literal repeated in its getter and its setter, so renaming a column means changing both
	/// places or the two halves read and write different keys.
	/// </summary>
	public class Ini : BusinessObject
	{
		public Guid GUID
		{
			get
			{
				// Unboxing cast, so the stored value must already be a Guid; DBNull or any other
				// type throws InvalidCastException here instead of yielding a default.
				return (Guid)this.Data["IniGUID"];
			}
			set
			{
				this.Data["IniGUID"] = value;
			}
		}
		public string WatchFile
		{
			get
			{
				// Convert.ToString turns DBNull or null into an empty string, so an unset path
				// reads as "" rather than null and callers can test with string.IsNullOrEmpty or a
				// plain empty comparison.
				return Convert.ToString(this.Data["WatchFile"]);
			}
			set
			{
				this.Data["WatchFile"] = value;
			}
		}
		public string BackUpFile
		{
			get
			{
				return Convert.ToString(this.Data["BackUpFile"]);
			}
			set
			{
				this.Data["BackUpFile"] = value;
			}
		}
		public string PlayerName
		{
			get
			{
				return Convert.ToString(this.Data["PlayerName"]);
			}
			set
			{
				this.Data["PlayerName"] = value;
			}
		}
        public Int32 TrainingWaitTime
		{
			get
			{
				// No DBNull check and no floor: whatever TypConvert.ConvertToInt yields for the
				// stored value is returned unchanged, unlike the width and count settings further
				// down.
				return TypConvert.ConvertToInt(this.Data["TrainingWaitTime"]);
			}
			set
			{
				this.Data["TrainingWaitTime"] = value;
			}
		}
		public bool TrainingWaitForClick
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingWaitForClick"]);
			}
			set
			{
				// Convert.ToInt16(bool) writes 1 for true and 0 for false. Every flag in this
				// class uses this integer form and is read back through TypConvert.ConvertToBool,
				// so the column holds a number rather than a boolean.
				this.Data["TrainingWaitForClick"] = Convert.ToInt16(value);
			}
		}
		public bool ExplicitSaving
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["ExplicitSaving"]);
			}
			set
			{
				this.Data["ExplicitSaving"] = Convert.ToInt16(value);
			}
		}
		public Int32 TrainingNumberOfCorrectRuns
		{
			get
			{
				return TypConvert.ConvertToInt(this.Data["TrainingNumberOfCorrectRuns"]);
			}
			set
			{
				this.Data["TrainingNumberOfCorrectRuns"] = value;
			}
		}
		/// <summary>
		/// The layout and sandbar strings are stored and returned verbatim; this class does not
		/// parse or validate their content.
		/// </summary>
		public string LayoutCheckPGNgame
		{
			get
			{
				return Convert.ToString(this.Data["LayoutCheckPGNgame"]);
			}
			set
			{
				this.Data["LayoutCheckPGNgame"] = value;
			}
		}
		public string LayoutTraining
		{
			get
			{
				return Convert.ToString(this.Data["LayoutTraining"]);
			}
			set
			{
				this.Data["LayoutTraining"] = value;
			}
		}
		public string LayoutInput
		{
			get
			{
				return Convert.ToString(this.Data["LayoutInput"]);
			}
			set
			{
				this.Data["LayoutInput"] = value;
			}
		}
		public string SandbarInput
		{
			get
			{
				return Convert.ToString(this.Data["SandbarInput"]);
			}
			set
			{
				this.Data["SandbarInput"] = value;
			}
		}
		public string SandbarNovelty
		{
			get
			{
				return Convert.ToString(this.Data["SandbarNovelty"]);
			}
			set
			{
				this.Data["SandbarNovelty"] = value;
			}
		}
		public string SandbarTraining
		{
			get
			{
				return Convert.ToString(this.Data["SandbarTraining"]);
			}
			set
			{
				this.Data["SandbarTraining"] = value;
			}
		}
		public bool LayoutNoColorForSubRepertoireTabs
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["LayoutNoColorForSubRepertoireTabs"]);
			}
			set
			{
				this.Data["LayoutNoColorForSubRepertoireTabs"] = Convert.ToInt16(value);
			}
		}
		public string LastRepertoire
		{
			get
			{
				return (Convert.ToString(this.Data["LastRepertoire"]));
			}
			set
			{
				this.Data["LastRepertoire"] = value;
			}
		}
		public string GameFolder
		{
			get
			{
				return (Convert.ToString(this.Data["GameFolder"]));
			}
			set
			{
				this.Data["GameFolder"] = value;
			}
		}
		public string RepertoireFolder
		{
			get
			{
				return (Convert.ToString(this.Data["RepertoireFolder"]));
			}
			set
			{
				this.Data["RepertoireFolder"] = value;
			}
		}
		public enmTrainingSelectionType TrainingSelectionType
		{
			get
			{
				// DBNull marks a setting that was never written, and the getter then returns a
				// fixed member instead of attempting a cast that would fail on DBNull.
				if (this.Data["TrainingSelectionType"] == System.DBNull.Value)
				{
					return enmTrainingSelectionType.AlwaysFromStart;
				}
				else
				{
					// The stored number is narrowed with Convert.ToInt16 before the enum cast. A
					// value outside Int16 range throws OverflowException, while an in-range number
					// with no matching member still casts without error and yields an unnamed enum
					// value.
					return (enmTrainingSelectionType)Convert.ToInt16(this.Data["TrainingSelectionType"]);
				}
			}
			set
			{
				// The (int) cast writes the enum's underlying number, which the getter's
				// Convert.ToInt16 reads back as long as the member value fits in Int16.
				this.Data["TrainingSelectionType"] = (int)value;
			}
		}
		public enmRenderer Renderer
		{
			get
			{
				if (this.Data["Renderer"] == System.DBNull.Value)
				{
					return enmRenderer.WhidbeyRenderer;
				}
				else
				{
					return (enmRenderer)Convert.ToInt16(this.Data["Renderer"]);
				}
			}
			set
			{
				this.Data["Renderer"] = (int)value;
			}
		}
		public enmTrainingQueryType TrainingQueryType
		{
			get
			{
				if (this.Data["TrainingQueryType"] == System.DBNull.Value)
				{
					return enmTrainingQueryType.WholeVariation;
				}
				else
				{
					return (enmTrainingQueryType)Convert.ToInt16(this.Data["TrainingQueryType"]);
				}
			}
			set
			{
				this.Data["TrainingQueryType"] = (int)value;
			}
		}
		public Font CandidateMoveListFont
		{
			get
			{
				// An empty stored name selects a fixed default font at size 18; the size and style
				// columns are not consulted in that case, so a size saved without a name is
				// ignored.
				if (TypConvert.ConvertToString(this.Data["CandidateMoveListFontName"]) == string.Empty)
				{
					return new Font("FigurineSymbol T1", 18);
				}
				else
				{
					// Rebuilds the font from three columns: the name, the size through
					// ConvertToInt64 (widened implicitly to the constructor's float size) and the
					// style cast from int to FontStyle. For example a stored name, size 12 and
					// style 1 give a 12-point font with FontStyle.Bold. Each read creates a new
					// Font, which is IDisposable, so the caller owns the returned instance.
					Font newFont = new Font(TypConvert.ConvertToString(this.Data["CandidateMoveListFontName"]), TypConvert.ConvertToInt64(this.Data["CandidateMoveListFontSize"]), (FontStyle)TypConvert.ConvertToInt(this.Data["CandidateMoveListFontStyle"]));
					return newFont;
				}
			}
			set
			{
				// value must be non-null, since Name is read from it directly. The three parts
				// land in separate columns that the getter reads back together, so all three must
				// be written for a consistent font.
				this.Data["CandidateMoveListFontName"] = value.Name;
				this.Data["CandidateMoveListFontSize"] = value.Size;
				// Stores the FontStyle value itself; the getter converts it back to an int before
				// casting to FontStyle again.
				this.Data["CandidateMoveListFontStyle"] = value.Style;
			}
		}

		public Color PopupWindowsBackgroundColor
		{
			get
			{
				// Colours are kept as packed ARGB integers, and 0 is read as not set and replaced
				// by a fixed fallback. A colour whose ToArgb is 0, with every channel zero,
				// therefore reads back as the fallback rather than itself.
				if (TypConvert.ConvertToInt32(this.Data["PopupWindowsBackgroundColor"]) == 0)
				{
					// Color.FromArgb(int) splits the 32-bit value into alpha, red, green and blue
					// bytes; a negative literal is simply a value whose top alpha bit is set.
					return Color.FromArgb(-2562824);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["PopupWindowsBackgroundColor"]));
				}
			}

			set
			{
				// ToArgb packs the colour into one int so it fits a single numeric column and
				// round-trips through FromArgb in the getter.
				this.Data["PopupWindowsBackgroundColor"] = value.ToArgb();
			}
		}

        #region importing PGN games

        public Int32 ImportNumberOfMoves
        {
            get
            {
                // No minimum is applied; a stored 0 is returned as 0.
                return TypConvert.ConvertToInt(this.Data["ImportNumberOfMoves"]);
            }
            set
            {
                this.Data["ImportNumberOfMoves"] = value;
            }
        }

        public bool ImportSkipVariations
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ImportSkipVariations"]);
            }
            set
            {
                this.Data["ImportSkipVariations"] = Convert.ToInt16(value);
            }
        }

        public bool ImportUseGameResults
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ImportUseGameResults"]);
            }
            set
            {
                this.Data["ImportUseGameResults"] = Convert.ToInt16(value);
            }
        }

        public enmImportMoves ImportAddNewMoves
        {
            get
            {
                // No DBNull check here, unlike the enums above: the value goes straight through
                // TypConvert.ConvertToInt and is cast, so whatever that helper returns for an
                // unset column becomes the enum value.
                return (enmImportMoves)TypConvert.ConvertToInt(this.Data["ImportAddNewMoves"]);
            }
            set
            {
                // Convert.ToInt16 receives the enum boxed as object and converts it through
                // IConvertible to its underlying number, so this stores the same integer an (int)
                // cast would for members within Int16 range.
                this.Data["ImportAddNewMoves"] = Convert.ToInt16(value);
            }
        }

        public bool ImportAddNewPosition
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ImportAddNewPosition"]);
            }
            set
            {
                this.Data["ImportAddNewPosition"] = Convert.ToInt16(value);
            }
        }

        public bool ImportUpdateComputerAssessment
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ImportUpdateComputerAssessment"]);
            }
            set
            {
                this.Data["ImportUpdateComputerAssessment"] = Convert.ToInt16(value);
            }
        }

        public bool ImportUpdateNotatorAssessment
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ImportUpdateNotatorAssessment"]);
            }
            set
            {
                this.Data["ImportUpdateNotatorAssessment"] = Convert.ToInt16(value);
            }
        }

        public enmImportPointOfView ImportPointOfView
        {
            get
            {
                // Same unchecked read-and-cast pattern as ImportAddNewMoves.
                return (enmImportPointOfView )TypConvert.ConvertToInt(this.Data["ImportPointOfView"]);
            }
            set
            {
                this.Data["ImportPointOfView"] = Convert.ToInt16(value);
            }
        }

        public bool ImportCommentsAsMoveComments
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ImportCommentsAsMoveComments"]);
            }
            set
            {
                this.Data["ImportCommentsAsMoveComments"] = Convert.ToInt16(value);
            }
        }

        public bool ImportAppendComments
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ImportAppendComments"]);
            }
            set
            {
                this.Data["ImportAppendComments"] = Convert.ToInt16(value);
            }
        }



        #endregion

        #region export

        public enmExportType ExportType
        {
            get
            {
                // Same unchecked read-and-cast pattern; the setter below writes the Int16 form of
                // the enum.
                return (enmExportType)TypConvert.ConvertToInt(this.Data["ExportType"]);
            }
            set
            {
                this.Data["ExportType"] = Convert.ToInt16(value);
            }
        }

        public Int32 ExportMoveNumber
        {
            get
            {
                // Returned unchanged, with no floor or DBNull default.
                return TypConvert.ConvertToInt(this.Data["ExportMoveNumber"]);
            }
            set
            {
                this.Data["ExportMoveNumber"] = value;
            }
        }

        public bool ExportExcludeMoveComments
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ExportExcludeMoveComments"]);
            }
            set
            {
                this.Data["ExportExcludeMoveComments"] = Convert.ToInt16(value);
            }
        }

        public bool ExportExcludeMoveAssessments
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ExportExcludeMoveAssessments"]);
            }
            set
            {
                this.Data["ExportExcludeMoveAssessments"] = Convert.ToInt16(value);
            }
        }

        public bool ExportExcludePositionComments
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ExportExcludePositionComments"]);
            }
            set
            {
                this.Data["ExportExcludePositionComments"] = Convert.ToInt16(value);
            }
        }

        public bool ExportExcludePositionAssessments
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ExportExcludePositionAssessments"]);
            }
            set
            {
                this.Data["ExportExcludePositionAssessments"] = Convert.ToInt16(value);
            }
        }

        public bool ExportEpdOnlyLeavesNodes
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["ExportEpdOnlyLeavesNodes"]);
            }
            set
            {
                this.Data["ExportEpdOnlyLeavesNodes"] = Convert.ToInt16(value);
            }
        }

        #endregion

        #region chessboard

        /// <summary>
        /// Board colours follow the zero-means-unset rule of PopupWindowsBackgroundColor, each with
        /// its own fallback literal.
        /// </summary>
        public Color ChessboardWhiteSquareColor
		{
			get
			{
				if (TypConvert.ConvertToInt32(this.Data["ChessboardWhiteSquareColor"]) == 0)
				{
					return Color.FromArgb(-525604);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["ChessboardWhiteSquareColor"]));
				}
			}

			set
			{
				this.Data["ChessboardWhiteSquareColor"] = value.ToArgb();
			}
		}
		/// <summary>
		/// Same zero-means-unset rule with a separate fallback for the dark squares.
		/// </summary>
		public Color ChessBoardBlackSquareColor
		{
			get
			{
				if (TypConvert.ConvertToInt32(this.Data["ChessBoardBlackSquareColor"]) == 0)
				{
					return Color.FromArgb(-7890862);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["ChessBoardBlackSquareColor"]));
				}
			}

			set
			{
				this.Data["ChessBoardBlackSquareColor"] = value.ToArgb();
			}
		}
		public enmChessboardPieceSetType ChessBoardPieceSetType
		{
			get
			{
				// DBNull falls back to Classic; otherwise the Int16-narrowed value is cast to the
				// piece-set enum.
				if (this.Data["ChessBoardPieceSetType"] == System.DBNull.Value)
				{
					return enmChessboardPieceSetType.Classic;
				}
				else
				{
					return (enmChessboardPieceSetType)Convert.ToInt16(this.Data["ChessBoardPieceSetType"]);
				}
			}
			set
			{
				this.Data["ChessBoardPieceSetType"] = (int)value;
			}
		}
		public bool HighlightLastMove
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["HighlightLastMove"]);
			}
			set
			{
				this.Data["HighlightLastMove"] = Convert.ToInt16(value);
			}
		}
        public bool HighlightBasedOnMoveEvaluation
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["HighlightBasedOnMoveEvaluation"]);
            }
            set
            {
                this.Data["HighlightBasedOnMoveEvaluation"] = Convert.ToInt16(value);
            }
        }
        public Color HighlightLastMoveColor
		{
			get
			{
				// Same zero-means-unset rule as the other colours.
				if (TypConvert.ConvertToInt32(this.Data["HighlightLastMoveColor"]) == 0)
				{
					return Color.FromArgb(-16776961);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["HighlightLastMoveColor"]));
				}
			}

			set
			{
				this.Data["HighlightLastMoveColor"] = value.ToArgb();
			}
		}
		/// <summary>
		/// The backing column is named MoveHighlighting, not HighlightCandidateMoves; both the
		/// getter and the setter must keep using that key.
		/// </summary>
		public enmMoveHighlighting HighlightCandidateMoves
		{
			get
			{
				if (this.Data["MoveHighlighting"] == System.DBNull.Value)
				{
					return enmMoveHighlighting.HighlightAllCandidateMoves;
				}
				else
				{
					return (enmMoveHighlighting)Convert.ToInt16(this.Data["MoveHighlighting"]);
				}
			}
			set
			{
				this.Data["MoveHighlighting"] = (int)value;
			}
		}
		public int HighlightingBoxBorderWidth
		{
			get
			{
				// Values below 2 count as unusable and give the fallback: a stored 0 or 1 reads as
				// 5, a stored 2 or 3 is returned as is.
				int result = TypConvert.ConvertToInt(this.Data["HighlightingBoxBorderWidth"]);
				if (result < 2)
				{
					return 5;
				}
				else
				{
					return result;
				}
			}
			set
			{
				// The setter stores any number without checking; the floor is applied only on
				// read, so writing 1 and reading back gives 5.
				this.Data["HighlightingBoxBorderWidth"] = value;
			}

		}
		/// <summary>
		/// The arrow widths below share the floor of 2 with HighlightingBoxBorderWidth but each has
		/// its own fallback; here a stored 1 reads as 6 and a stored 2 reads as 2.
		/// </summary>
		public int ArrowWidthStandard
		{
			get
			{
				int result = TypConvert.ConvertToInt(this.Data["ArrowWidthStandard"]);
				if (result < 2)
				{
					return 6;
				}
				else
				{
					return result;
				}
			}
			set
			{
				this.Data["ArrowWidthStandard"] = value;
			}

		}
		/// <summary>
		/// Fallback 4 for the not-first-ranked arrow, applied to any stored value below 2.
		/// </summary>
		public int ArrowWidthNotFirstRanked
		{
			get
			{
				int result = TypConvert.ConvertToInt(this.Data["ArrowWidthNotFirstRanked"]);
				if (result < 2)
				{
					return 4;
				}
				else
				{
					return result;
				}
			}
			set
			{
				this.Data["ArrowWidthNotFirstRanked"] = value;
			}

		}
		/// <summary>
		/// Fallback 6, same floor of 2.
		/// </summary>
		public int ArrowWidthGood
		{
			get
			{
				int result = TypConvert.ConvertToInt(this.Data["ArrowWidthGood"]);
				if (result < 2)
				{
					return 6;
				}
				else
				{
					return result;
				}
			}
			set
			{
				this.Data["ArrowWidthGood"] = value;
			}

		}
		/// <summary>
		/// Fallback 5, same floor of 2.
		/// </summary>
		public int ArrowWidthInteresting
		{
			get
			{
				int result = TypConvert.ConvertToInt(this.Data["ArrowWidthInteresting"]);
				if (result < 2)
				{
					return 5;
				}
				else
				{
					return result;
				}
			}
			set
			{
				this.Data["ArrowWidthInteresting"] = value;
			}

		}
		/// <summary>
		/// Fallback 4, same floor of 2; the key keeps the spelling used in the property name.
		/// </summary>
		public int ArrowWidthDubios
		{
			get
			{
				int result = TypConvert.ConvertToInt(this.Data["ArrowWidthDubios"]);
				if (result < 2)
				{
					return 4;
				}
				else
				{
					return result;
				}
			}
			set
			{
				this.Data["ArrowWidthDubios"] = value;
			}

		}
		/// <summary>
		/// Fallback 5, same floor of 2.
		/// </summary>
		public int ArrowWidthBad
		{
			get
			{
				int result = TypConvert.ConvertToInt(this.Data["ArrowWidthBad"]);
				if (result < 2)
				{
					return 5;
				}
				else
				{
					return result;
				}
			}
			set
			{
				this.Data["ArrowWidthBad"] = value;
			}

		}
		/// <summary>
		/// Each candidate-move colour below has its own fallback literal; the interesting-move and
		/// correct-piece colours share the same one.
		/// </summary>
		public Color HighlightCandidateMoveGoodColor
		{
			get
			{
				if (TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveGoodColor"]) == 0)
				{
					return Color.FromArgb(-8323200);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveGoodColor"]));
				}
			}

			set
			{
				this.Data["HighlightCandidateMoveGoodColor"] = value.ToArgb();
			}
		}
		public Color HighlightCandidateMoveBadColor
		{
			get
			{
				// Zero-means-unset rule applies as for every colour property in this class.
				if (TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveBadColor"]) == 0)
				{
					return Color.FromArgb(-65536);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveBadColor"]));
				}
			}

			set
			{
				this.Data["HighlightCandidateMoveBadColor"] = value.ToArgb();
			}
		}
		public Color HighlightCandidateMoveDubiosColor
		{
			get
			{
				// The column key uses the same spelling as the property name, which must match
				// whatever column exists in Data.
				if (TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveDubiosColor"]) == 0)
				{
					return Color.FromArgb(-32768);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveDubiosColor"]));
				}
			}

			set
			{
				this.Data["HighlightCandidateMoveDubiosColor"] = value.ToArgb();
			}
		}
		public Color HighlightCandidateMoveInterestingColor
		{
			get
			{
				if (TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveInterestingColor"]) == 0)
				{
					return Color.FromArgb(-16711936);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveInterestingColor"]));
				}
			}

			set
			{
				this.Data["HighlightCandidateMoveInterestingColor"] = value.ToArgb();
			}
		}
		public Color HighlightCandidateMoveStandardColor
		{
			get
			{
				if (TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveStandardColor"]) == 0)
				{
					return Color.FromArgb(-13447886);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveStandardColor"]));
				}
			}

			set
			{
				this.Data["HighlightCandidateMoveStandardColor"] = value.ToArgb();
			}
		}
		public Color HighlightCandidateMoveNotFirstRankedColor
		{
			get
			{
				if (TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveNotFirstRankedColor"]) == 0)
				{
					return Color.FromArgb(-16744448);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["HighlightCandidateMoveNotFirstRankedColor"]));
				}
			}

			set
			{
				this.Data["HighlightCandidateMoveNotFirstRankedColor"] = value.ToArgb();
			}
		}
		public Color HighlightCorrectPieceColor
		{
			get
			{
				// Same fallback literal as HighlightCandidateMoveInterestingColor, so both read as
				// the same colour until either is set.
				if (TypConvert.ConvertToInt32(this.Data["HighlightCorrectPieceColor"]) == 0)
				{
					return Color.FromArgb(-16711936);
				}
				else
				{
					return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["HighlightCorrectPieceColor"]));
				}
			}

			set
			{
				this.Data["HighlightCorrectPieceColor"] = value.ToArgb();
			}
		}

        #endregion

        #region Update check

        public enmUpdateCheckMode UpdateCheckMode
        {
            get
            {
                // DBNull falls back to ShowReminder; a stored number is narrowed to Int16 and cast
                // as with the other defaulted enums.
                if (this.Data["UpdateCheckMode"] == System.DBNull.Value)
                {
                    return enmUpdateCheckMode.ShowReminder;
                }
                else
                {
                    return (enmUpdateCheckMode)Convert.ToInt16(this.Data["UpdateCheckMode"]);
                }
            }
            set
            {
                this.Data["UpdateCheckMode"] = (int)value;
            }
        }

        public enmUpdateCheckInterval UpdateCheckInterval
        {
            get
            {
                // DBNull falls back to EveryProgramStart.
                if (this.Data["UpdateCheckInterval"] == System.DBNull.Value)
                {
                    return enmUpdateCheckInterval.EveryProgramStart;
                }
                else
                {
                    return (enmUpdateCheckInterval)Convert.ToInt16(this.Data["UpdateCheckInterval"]);
                }
            }
            set
            {
                this.Data["UpdateCheckInterval"] = (int)value;
            }
        }

        public DateTime LastUpdateDateCheck
        {
            get
            {
                // No default is applied here; the result for an unset column depends entirely on
                // TypConvert.ConvertToDateTime.
                return ( TypConvert.ConvertToDateTime(this.Data["LastUpdateDateCheck"]));
            }
            set
            {
                // Stores the DateTime as is, not in an integer encoding like the other settings.
                this.Data["LastUpdateDateCheck"] = value;
            }
        }

        public bool NoCheckForBetaVersion
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["NoCheckForBetaVersion"]);
            }
            set
            {
                this.Data["NoCheckForBetaVersion"] = Convert.ToInt16(value);
            }
        }

        #endregion

        #region sound
        public bool NoBoardSounds
		{
			get
			{
				// Read through ConvertToBool and written as Int16, like every flag here.
				return TypConvert.ConvertToBool(this.Data["NoBoardSounds"]);
			}
			set
			{
				this.Data["NoBoardSounds"] = Convert.ToInt16(value);
			}
		}
		public bool NoTrainingSounds
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["NoTrainingSounds"]);
			}
			set
			{
				this.Data["NoTrainingSounds"] = Convert.ToInt16(value);
			}
		}
        #endregion

        #region training

        #region forcing lines
        public bool TrainingPlayWholeLine
		{
			get
			{
				// Integer-encoded flag, read back through ConvertToBool.
				return TypConvert.ConvertToBool(this.Data["TrainingPlayWholeLine"]);
			}
			set
			{
				this.Data["TrainingPlayWholeLine"] = Convert.ToInt16(value);
			}
		}
		public Int32 TrainingPlayNumberOfMoves
		{
			get
			{
				// Floor of 1: a stored 0 or a negative number reads as 15 moves, while a stored 1
				// is returned as 1.
				Int32 result = TypConvert.ConvertToInt(this.Data["TrainingPlayNumberOfMoves"]);
				if (result < 1)
				{
					return 15;
				}
				else
				{
					return result;
				}
			}
			set
			{
				// Stored unchecked; the fallback of 15 appears only on read.
				this.Data["TrainingPlayNumberOfMoves"] = value;
			}
		}

		public bool TrainingWaitForSpaceAfterLastMoveOfLine
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingWaitForSpaceAfterLastMoveOfLine"]);
			}
			set
			{
				this.Data["TrainingWaitForSpaceAfterLastMoveOfLine"] = Convert.ToInt16(value);
			}
		}

		public bool TrainingShowPositionLabelAfterLastMoveOfLine
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingShowPositionLabelAfterLastMoveOfLine"]);
			}
			set
			{
				this.Data["TrainingShowPositionLabelAfterLastMoveOfLine"] = Convert.ToInt16(value);
			}
		}
		public bool TrainingShowPositionCommentAfterLastMoveOfLine
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingShowPositionCommentAfterLastMoveOfLine"]);
			}
			set
			{
				this.Data["TrainingShowPositionCommentAfterLastMoveOfLine"] = Convert.ToInt16(value);
			}
		}

		public bool TrainingShowMoveList
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingShowMoveList"]);
			}
			set
			{
				this.Data["TrainingShowMoveList"] = Convert.ToInt16(value);
			}
		}
        #endregion

        #region entering moves
        public bool TrainingWaitForSpaceAfterWrongMove
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingWaitForSpaceAfterWrongMove"]);
			}
			set
			{
				this.Data["TrainingWaitForSpaceAfterWrongMove"] = Convert.ToInt16(value);
			}
		}

		public bool TrainingShowCorrectMove
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingShowCorrectMove"]);
			}
			set
			{
				this.Data["TrainingShowCorrectMove"] = Convert.ToInt16(value);
			}
		}

		public Int32 TrainingMaxNumberOfWrongMoves
		{
			get
			{
				// No floor here, unlike the penalty and seconds settings below; a stored 0 is
				// returned as 0.
				return TypConvert.ConvertToInt(this.Data["TrainingMaxNumberOfWrongMoves"]);
			}
			set
			{
				this.Data["TrainingMaxNumberOfWrongMoves"] = value;
			}
		}

		public bool TrainingHighlightCorrectPiece
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingHighlightCorrectPiece"]);
			}
			set
			{
				this.Data["TrainingHighlightCorrectPiece"] = Convert.ToInt16(value);
			}
		}

		public bool TrainingStartFromStartPositionAfterWrongMove
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingStartFromStartPositionAfterWrongMove"]);
			}
			set
			{
				this.Data["TrainingStartFromStartPositionAfterWrongMove"] = Convert.ToInt16(value);
			}
		}

		public bool TrainingShowPositionLabelAfterWrongMove
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingShowPositionLabelAfterWrongMove"]);
			}
			set
			{
				this.Data["TrainingShowPositionLabelAfterWrongMove"] = Convert.ToInt16(value);
			}
		}
		public bool TrainingShowPositionCommentAfterWrongMove
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingShowPositionCommentAfterWrongMove"]);
			}
			set
			{
				this.Data["TrainingShowPositionCommentAfterWrongMove"] = Convert.ToInt16(value);
			}
		}
		public Int32 TrainingWrongMovePenalty
		{
			get
			{
				// Clamped to at least 1: a stored 0 or -3 reads as 1, a stored 4 reads as 4.
				Int32 result = TypConvert.ConvertToInt(this.Data["TrainingWrongMovePenalty"]);
				if (result < 1)
				{
					return 1;
				}
				else
				{
					return result;
				}
			}
			set
			{
				this.Data["TrainingWrongMovePenalty"] = value;
			}
		}

		public Int32 TrainingSecondsForEachMove
		{
			get
			{
				// Same floor of 1, so this getter never returns 0 or a negative number of seconds.
				Int32 result = TypConvert.ConvertToInt(this.Data["TrainingSecondsForEachMove"]);
				if (result < 1)
				{
					return 1;
				}
				else
				{
					return result;
				}
			}
			set
			{
				// Stored unchecked; the clamp happens only in the getter.
				this.Data["TrainingSecondsForEachMove"] = value;
			}
		}
		public bool TrainingActivateTimer
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingActivateTimer"]);
			}
			set
			{
				this.Data["TrainingActivateTimer"] = Convert.ToInt16(value);
			}
		}

		public bool TrainingShowPositionLabelAlways
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingShowPositionLabelAlways"]);
			}
			set
			{
				this.Data["TrainingShowPositionLabelAlways"] = Convert.ToInt16(value);
			}
		}
		public bool TrainingShowPositionCommentAlways
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingShowPositionCommentAlways"]);
			}
			set
			{
				this.Data["TrainingShowPositionCommentAlways"] = Convert.ToInt16(value);
			}
		}

		public bool TrainingAcceptOnlyFirstRankedMove
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingAcceptOnlyFirstRankedMove"]);
			}
			set
			{
				this.Data["TrainingAcceptOnlyFirstRankedMove"] = Convert.ToInt16(value);
			}
		}


		public bool TrainingShowMovesPerSecond
		{
			get
			{
				return TypConvert.ConvertToBool(this.Data["TrainingShowMovesPerSecond"]);
			}
			set
			{
				this.Data["TrainingShowMovesPerSecond"] = Convert.ToInt16(value);
			}
		}
        #endregion

        public bool TrainingCheckAllSubRepertoires
        { 
            get 
            {
                // Integer-encoded flag read through ConvertToBool.
                return TypConvert.ConvertToBool(this.Data["TrainingCheckAllSubRepertoires"]);
            }
            set
            {
                this.Data["TrainingCheckAllSubRepertoires"] = Convert.ToInt16(value);
            }
        }

        #endregion

        #region engine
        public string XboardEnginePath
		{
            get
            {
                // Returned verbatim, or as an empty string when the column holds DBNull or null.
                return Convert.ToString(this.Data["XboardEnginePath"]);
            }
            set
            {
                this.Data["XboardEnginePath"] = value;
            }
        }

        public bool RunXboardEngineAnalysis
        {
            get
            {
                // Integer-encoded flag; true is stored as 1.
                return TypConvert.ConvertToBool(this.Data["RunXboardEngineAnalysis"]);
            }
            set
            {
                this.Data["RunXboardEngineAnalysis"] = Convert.ToInt16(value);
            }
        }

        public bool RunXboardEngineAnalysisRawOutput
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["RunXboardEngineAnalysisRawOutput"]);
            }
            set
            {
                this.Data["RunXboardEngineAnalysisRawOutput"] = Convert.ToInt16(value);
            }
        }

        public bool RunXboardEngineAnalysisSorting
        {
            get
            {
                return TypConvert.ConvertToBool(this.Data["RunXboardEngineAnalysisSorting"]);
            }
            set
            {
                this.Data["RunXboardEngineAnalysisSorting"] = Convert.ToInt16(value);
            }
        }
        #endregion

        #region window properties

        public Int32 WindowWidth
		{
			get
			{
				// Width and height have no DBNull check or fallback, unlike the start positions
				// below.
				return TypConvert.ConvertToInt(this.Data["WindowWidth"]);
			}
			set
			{
				this.Data["WindowWidth"] = value;
			}
		}

		public Int32 WindowHeight
		{
			get
			{
				return TypConvert.ConvertToInt(this.Data["WindowHeight"]);
			}
			set
			{
				this.Data["WindowHeight"] = value;
			}
		}

		public Int32 WindowStartPositionMainX
		{
			get
			{
				// DBNull yields -1, so an unset position can be told apart from a stored
				// coordinate of 0.
				if (this.Data["WindowStartPositionMainX"] == System.DBNull.Value)
				{
					return (Int32)(-1);
				}
				else
				{
					return TypConvert.ConvertToInt(this.Data["WindowStartPositionMainX"]);
				}
			}
			set
			{
				// Writing -1 stores a value that reads back the same as an unset position.
				this.Data["WindowStartPositionMainX"] = value;
			}
		}

		public Int32 WindowStartPositionMainY
		{
			get
			{
				// Same -1 default for the vertical coordinate of the main window.
				if (this.Data["WindowStartPositionMainY"] == System.DBNull.Value)
				{
					return (Int32)(-1);
				}
				else
				{
					return TypConvert.ConvertToInt(this.Data["WindowStartPositionMainY"]);
				}
			}
			set
			{
				this.Data["WindowStartPositionMainY"] = value;
			}
		}
		public Int32 WindowStartPositionNoveltyX
		{
			get
			{
				// Same -1 default as the main window, kept in its own pair of columns.
				if (this.Data["WindowStartPositionNoveltyX"] == System.DBNull.Value)
				{
					return (Int32)(-1);
				}
				else
				{
					return TypConvert.ConvertToInt(this.Data["WindowStartPositionNoveltyX"]);
				}
			}
			set
			{
				this.Data["WindowStartPositionNoveltyX"] = value;
			}
		}

		public Int32 WindowStartPositionNoveltyY
		{
			get
			{
				// Same -1 default for the vertical coordinate of the novelty window.
				if (this.Data["WindowStartPositionNoveltyY"] == System.DBNull.Value)
				{
					return (Int32)(-1);
				}
				else
				{
					return TypConvert.ConvertToInt(this.Data["WindowStartPositionNoveltyY"]);
				}
			}
			set
			{
				this.Data["WindowStartPositionNoveltyY"] = value;
			}
		}

        #endregion

        public enmCulture Culture
        {
            get
            {
                // Read through ConvertToInt and cast to the culture enum, with no DBNull check.
                return (enmCulture)TypConvert.ConvertToInt(this.Data["Culture"]);
            }
            set
            {
                // Stores the enum value itself, not an int as the other enum setters do; the
                // getter reads it back through ConvertToInt.
                this.Data["Culture"] = value;
            }
        }

        public Color BoardBorderColor
        {
            get
            {
                // Same zero-means-unset rule as the other colours, with its own fallback.
                if (TypConvert.ConvertToInt32(this.Data["BoardBorderColor"]) == 0)
                {
                    return Color.FromArgb(-3215456);
                }
                else
                {
                    return Color.FromArgb(TypConvert.ConvertToInt32(this.Data["BoardBorderColor"]));
                }
            }

            set
            {
                this.Data["BoardBorderColor"] = value.ToArgb();
            }
        }

        public bool HideRankFileNames
        {
            get
            {
                // Integer-encoded flag read through ConvertToBool.
                return TypConvert.ConvertToBool(this.Data["HideRankFileNames"]);
            }
            set
            {
                this.Data["HideRankFileNames"] = Convert.ToInt16(value);
            }
        }

        /// <summary>
        /// DGT support: Default value is false
        /// </summary>
        public bool DgtSupport
        {
            get
            {
                // DBNull is checked before ConvertToBool, so an unset column gives false without
                // relying on how that helper treats DBNull.
                if (this.Data["DgtSupport"] == System.DBNull.Value)
                {
                    return false;
                }
                else
                {
                    return TypConvert.ConvertToBool(this.Data["DgtSupport"]);
                }
            }
            set
            {
                this.Data["DgtSupport"] = Convert.ToInt16(value);
            }
        }
	}
}
