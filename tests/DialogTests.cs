/*
 * Opens each of the program's option and helper dialogs, filled from a default settings object the
 * way their callers fill them. It then checks, by reflection over each window's private fields,
 * that every control has a nonzero size, lies inside its parent's client area, and that every
 * button-like control has text. OpenAndClose shows a form, lets pending messages run so layout
 * happens, checks it and closes it. The options window goes through this once per enmOptionTab
 * value. The move-list control is checked on a plain Form, and the database-action window is only
 * initialised, never shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ChessPositionTrainer;
using ChessPositionTrainer.Forms.Helpers;
using ChessPositionTrainer.Utilities;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// The program's dialogs, each made as its caller in the main window makes it: their designer
	/// code reads every value from the form's own resources.
	/// </summary>
	public class DialogTests : IDisposable
	{
		private readonly string _strFolder = Path.Combine(Path.GetTempPath(), "cpt-" + Guid.NewGuid().ToString("N"));

		public DialogTests()
		{
			// Only the settings file goes here; every dialog reads default values from it and
			// nothing is saved back.
			Directory.CreateDirectory(_strFolder);
		}

		public void Dispose()
		{
			Directory.Delete(_strFolder, true);
		}

		[Fact]
		public void EveryDialogOpensWithItsControlsInView()
		{
			IniManager bomIniManager = new IniManager();
			bomIniManager.CreateNewIniTable(Path.Combine(_strFolder, "ini.xmi"));
			// A fresh Ini from NewIni carries the defaults each dialog is filled from.
			Ini boIni = bomIniManager.NewIni();

			// ShowImportOptions
			ImportOptions frmImportOptions = new ImportOptions();
			frmImportOptions.PopupWindowsBackgroundColor = boIni.PopupWindowsBackgroundColor;
			frmImportOptions.ImportNumberOfMoves = boIni.ImportNumberOfMoves;
			frmImportOptions.ImportSkipVariations = boIni.ImportSkipVariations;
			frmImportOptions.ImportUseGameResults = boIni.ImportUseGameResults;
			frmImportOptions.ImportCommentsAsMoveComments = boIni.ImportCommentsAsMoveComments;
			frmImportOptions.ImportAppendComments = boIni.ImportAppendComments;
			OpenAndClose(frmImportOptions);

			// ShowExortOptions
			ExportOptions frmExportOptions = new ExportOptions();
			frmExportOptions.PopupWindowsBackgroundColor = boIni.PopupWindowsBackgroundColor;
			frmExportOptions.ExcludeMoveAssessments = boIni.ExportExcludeMoveAssessments;
			frmExportOptions.ExcludeMoveComments = boIni.ExportExcludeMoveComments;
			frmExportOptions.ExcludePositionAssessments = boIni.ExportExcludePositionAssessments;
			frmExportOptions.ExcludePositionComments = boIni.ExportExcludePositionComments;
			frmExportOptions.ExportMoveNumber = boIni.ExportMoveNumber;
			frmExportOptions.ExportType = boIni.ExportType;
			OpenAndClose(frmExportOptions);

			// ShowImportEpdOptions
			ImportEpdOptions frmImportEpdOptions = new ImportEpdOptions();
			frmImportEpdOptions.SetOptions(boIni);
			OpenAndClose(frmImportEpdOptions);

			// Promotion
			PawnPromotion frmPawnPromotion = new PawnPromotion();
			frmPawnPromotion.Init(boIni.PopupWindowsBackgroundColor);
			OpenAndClose(frmPawnPromotion);

			// ShowOptions, once for each tab the program opens it on
			foreach (enmOptionTab udtTab in Enum.GetValues(typeof(enmOptionTab)))
			{
				OpenAndClose(NewOptions(boIni, udtTab));
			}

			// The move list control, on a plain window.
			ChessPositionTrainer.controls.MoveListView ctlMoveList = new ChessPositionTrainer.controls.MoveListView();
			// The control is not a Form itself, so it needs a host window. CheckControls takes the
			// host for its visibility and the control as the owner whose fields are inspected.
			Form frmMoveList = new Form();
			frmMoveList.Controls.Add(ctlMoveList);
			frmMoveList.Show();
			Application.DoEvents();
			CheckControls(frmMoveList, ctlMoveList);
			frmMoveList.Close();

			// DeleteCandidateMove: its Load runs the job, so it is not shown here.
			DBactionWindow frmDBaction = new DBactionWindow();
			// Every data argument is null. The window is never shown, so Visible stays false and
			// CheckControls checks each control that has a parent, hidden or not.
			frmDBaction.Init("Delete positions and moves", enmDBaction.DeleteMoves, null, null, null, null, null, boIni);
			CheckControls(frmDBaction, frmDBaction);
			// Dispose rather than Close, since a form that was never shown has no window to close.
			frmDBaction.Dispose();
		}

		/// <summary>
		/// The options window as ShowOptions fills it from the settings.
		/// </summary>
		private static Options NewOptions(Ini boIni, enmOptionTab udtTab)
		{
			Options frmOptions = new Options();
			frmOptions.HighlightLastMove = boIni.HighlightLastMove;
			frmOptions.HighlightLastMoveColor = boIni.HighlightLastMoveColor;
			frmOptions.HighlightingBoxBorderWidth = boIni.HighlightingBoxBorderWidth;
			frmOptions.HighlightCorrectPieceColor = boIni.HighlightCorrectPieceColor;
			frmOptions.HighlightCandidateMoves = boIni.HighlightCandidateMoves;
			frmOptions.HighlightBasedOnMoveEvaluation = boIni.HighlightBasedOnMoveEvaluation;
			frmOptions.HighlightCandidateMoveStandardColor = boIni.HighlightCandidateMoveStandardColor;
			frmOptions.HighlightCandidateMoveNotFirstRankedColor = boIni.HighlightCandidateMoveNotFirstRankedColor;
			frmOptions.HighlightCandidateMoveInterestingColor = boIni.HighlightCandidateMoveInterestingColor;
			frmOptions.HighlightCandidateMoveDubiosColor = boIni.HighlightCandidateMoveDubiosColor;
			frmOptions.HighlightCandidateMoveGoodColor = boIni.HighlightCandidateMoveGoodColor;
			frmOptions.HighlightCandidateMoveBadColor = boIni.HighlightCandidateMoveBadColor;
			frmOptions.ArrowWidthStandard = boIni.ArrowWidthStandard;
			frmOptions.ArrowWidthNotFirstRanked = boIni.ArrowWidthNotFirstRanked;
			frmOptions.ArrowWidthGood = boIni.ArrowWidthGood;
			frmOptions.ArrowWidthInteresting = boIni.ArrowWidthInteresting;
			frmOptions.ArrowWidthDubios = boIni.ArrowWidthDubios;
			frmOptions.ArrowWidthBad = boIni.ArrowWidthBad;
			frmOptions.CandidateMoveListFont = boIni.CandidateMoveListFont;
			frmOptions.WatchFile = boIni.WatchFile;
			frmOptions.ArchiveFile = boIni.BackUpFile;
			frmOptions.PlayerName = boIni.PlayerName;
			frmOptions.Renderer = boIni.Renderer;
			frmOptions.PopupWindowsBackgroundColor = boIni.PopupWindowsBackgroundColor;
			frmOptions.ChessboardPieceSetType = boIni.ChessBoardPieceSetType;
			frmOptions.ChessboardWhiteSquareColor = boIni.ChessboardWhiteSquareColor;
			frmOptions.ChessboardBlackSquareColor = boIni.ChessBoardBlackSquareColor;
			frmOptions.LayoutNoColorForSubRepertoireTabs = boIni.LayoutNoColorForSubRepertoireTabs;
			frmOptions.OptionTab = udtTab;
			frmOptions.UpdateCheckMode = boIni.UpdateCheckMode;
			frmOptions.UpdateCheckInterval = boIni.UpdateCheckInterval;
			frmOptions.NoCheckForBetaVersion = boIni.NoCheckForBetaVersion;
			frmOptions.NoBoardSounds = boIni.NoBoardSounds;
			frmOptions.NoTrainingSounds = boIni.NoTrainingSounds;
			frmOptions.XboardEnginePath = boIni.XboardEnginePath;
			frmOptions.RunXboardEngineAnalysis = boIni.RunXboardEngineAnalysis;
			frmOptions.RunXboardEngineAnalysisRawOutput = boIni.RunXboardEngineAnalysisRawOutput;
			frmOptions.RunXboardEngineAnalysisSorting = boIni.RunXboardEngineAnalysisSorting;
			frmOptions.ChessboardBorderColor = boIni.BoardBorderColor;
			frmOptions.HideRankFileNames = boIni.HideRankFileNames;
			return frmOptions;
		}

		/// <summary>
		/// Shows the window, checks its controls and closes it.
		/// </summary>
		private static void OpenAndClose(Form frm)
		{
			frm.Show();
			// Pending layout and creation messages must run before bounds are read, or sizes can
			// still be the designer's.
			Application.DoEvents();
			CheckControls(frm, frm);
			frm.Close();
		}

		/// <summary>
		/// Every control of the owner that shows (of a window not shown: every one) lies inside
		/// its parent, and every button or box says what it is.
		/// </summary>
		private static void CheckControls(Form frm, Control ctlOwner)
		{
			// Only non-public instance fields of the owner's type are seen, which is where
			// designer code keeps its controls. A control that no field refers to is not checked.
			foreach (FieldInfo fi in ctlOwner.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
			{
				Control ctl = fi.GetValue(ctlOwner) as Control;
				// && binds tighter than ||, so hidden controls are skipped only when the form
				// itself is visible. Controls with no parent are always skipped.
				if (ctl == null || ctl.Parent == null || frm.Visible && !ctl.Visible)
				{
					continue;
				}
				Rectangle rctParent = ctl.Parent.ClientRectangle;
				// Inflate grows the rectangle by 2 pixels on each side. For a 300x200 client area,
				// bounds from (-2,-2) to (302,202) pass, so a control may overhang by up to 2
				// pixels.
				rctParent.Inflate(2, 2);
				Assert.True(ctl.Width > 0 && ctl.Height > 0 && rctParent.Contains(ctl.Bounds), ctlOwner.Name + "." + fi.Name + " " + ctl.Bounds + " in " + ctl.Parent.ClientRectangle);
				// ButtonBase covers buttons, check boxes and radio buttons. Text that is only
				// whitespace counts as empty.
				Assert.False(ctl is ButtonBase && ctl.Text.Trim() == string.Empty, ctlOwner.Name + "." + fi.Name + " has no text");
			}
		}
	}
}
