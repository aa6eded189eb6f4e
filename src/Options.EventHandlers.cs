/*
 * Event handlers for the Options form: browse buttons show the file, font and colour dialogs,
 * check boxes and radio buttons enable or disable dependent controls, and OK or Abort closes the
 * form. The same openFileDialog1 and colorDialog1 instances serve several handlers, so each
 * handler seeds the dialog's Filter, FileName or Color before showing it instead of relying on
 * what an earlier handler left behind. Chosen colours go into private _obj fields and are copied
 * to a label's BackColor as a preview. Dialog captions and filters come from GetLocalization, and
 * Options_Load opens the tab selected by _udtOptionTab.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Summary description for Options.
	/// </summary>
	public partial class Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// The btnOK_Click method.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Cleared before Close so that code checking _bAbort after the form has closed sees
			// the OK path; btnAbort_Click sets it to true instead.
			_bAbort = false;
			this.Close();
		}

		/// <summary>
		/// The btnAbort_Click method.
		/// </summary>
		private void btnAbort_Click(object sender, System.EventArgs e)
		{
			_bAbort = true;
			this.Close();
		}

		/// <summary>
		/// The btnBrowserWatchFile_Click method.
		/// </summary>
		private void btnBrowserWatchFile_Click(object sender, System.EventArgs e)
		{
			// Filter and FileName are reset on every call because btnXboardEnginePath_Click shares
			// openFileDialog1 and would otherwise leave its engine filter and file name behind.
			openFileDialog1.Filter = this.GetLocalization("Filter.WatchFile");
			openFileDialog1.FileName = String.Empty;
			
			// The dialog starts in the current watch file's folder only when one is set; with an
			// empty WatchFile the dialog keeps whatever InitialDirectory it had before.
			if (this.WatchFile != String.Empty)
			{
				System.IO.FileInfo objFileInfo = new System.IO.FileInfo(this.WatchFile);
				openFileDialog1.InitialDirectory = objFileInfo.DirectoryName;
			}

			// On Cancel, or when no name was chosen, txtWatchFile keeps its previous text.
			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog1.FileName != String.Empty)
			{
				txtWatchFile.Text = openFileDialog1.FileName;
			}			
		}

		/// <summary>
		/// The brnBrowseArchiveFile_Click method.
		/// </summary>
		private void brnBrowseArchiveFile_Click(object sender, System.EventArgs e)
		{
			saveFileDialog1.Filter = this.GetLocalization("Filter.ArchiveFile");
			// A non-existent file is allowed here because the archive may be created later, but
			// its folder must already exist.
			saveFileDialog1.CheckFileExists = false;
			saveFileDialog1.CheckPathExists = true;
			
			if (this.ArchiveFile != String.Empty)
			{
				System.IO.FileInfo objFileInfo = new System.IO.FileInfo(this.ArchiveFile);
				saveFileDialog1.InitialDirectory = objFileInfo.DirectoryName;
			}

			if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Picking an existing file needs a Yes in the confirmation box; answering No
				// leaves txtArchiveFile unchanged, as does cancelling the dialog.
				if (System.IO.File.Exists(saveFileDialog1.FileName) == true)
				{
					if (MessageBox.Show(this.GetLocalization("Filter.ArchiveFileConfirm"), this.GetLocalization("Filter.ArchiveFileConfirmTitle"), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
					{
						txtArchiveFile.Text = saveFileDialog1.FileName;
					}
				}
				else
				{
					txtArchiveFile.Text = saveFileDialog1.FileName;
				}
			}			
		}
		private void Options_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// The btnBrowseFonts_Click method.
		/// </summary>
		private void btnBrowseFonts_Click(object sender, System.EventArgs e)
		{
			// The dialog only offers point sizes from 10 to 20.
			fontDialog1.MinSize = 10;
			fontDialog1.MaxSize = 20;
			fontDialog1.Font = _objFont;
			fontDialog1.ShowColor = false;
			fontDialog1.ShowEffects = false;
			fontDialog1.ShowApply = false;
			// The dialog result is ignored; on Cancel fontDialog1.Font still holds _objFont from
			// above, so the assignment below leaves the font unchanged.
			fontDialog1.ShowDialog();
			this.CandidateMoveListFont = fontDialog1.Font;
		}

		/// <summary>
		/// The btnBrowseColour_Click method.
		/// </summary>
		private void btnBrowseColour_Click(object sender, System.EventArgs e)
		{
			// Seeding the shared dialog with the current value means a cancelled dialog returns
			// that same colour, so the field and preview stay as they were; every colour button
			// below follows this seed, show, read back pattern.
			colorDialog1.Color = _objPopupWindowsBackColor;
			colorDialog1.ShowDialog();
			_objPopupWindowsBackColor = colorDialog1.Color; 
			this.PopupWindowsBackgroundColor = _objPopupWindowsBackColor;
		}

		/// <summary>
		/// The btnResetColor_Click method.
		/// </summary>
		private void btnResetColor_Click(object sender, System.EventArgs e)
		{
			// Resets the popup background to the system InactiveCaptionText colour and pushes it
			// through the property as well as the field.
			_objPopupWindowsBackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.PopupWindowsBackgroundColor = _objPopupWindowsBackColor;
		}

		/// <summary>
		/// The btnChangeChessboardBlackSquareColor_Click method.
		/// </summary>
		private void btnChangeChessboardBlackSquareColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = _objChessboardBlackSquareColor;
			colorDialog1.ShowDialog();
			_objChessboardBlackSquareColor = colorDialog1.Color;
			lblChessboardBlackSquareColor.BackColor = _objChessboardBlackSquareColor;
		}

		/// <summary>
		/// The btnChangeChessboardWhiteSquareColor_Click method.
		/// </summary>
		private void btnChangeChessboardWhiteSquareColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = _objChessboardWhiteSquareColor;
			colorDialog1.ShowDialog();
			_objChessboardWhiteSquareColor = colorDialog1.Color;
			lblChessboardWhiteSquareColor.BackColor = _objChessboardWhiteSquareColor;
		}

		/// <summary>
		/// The btnChangeChessboardBorderColor_Click method.
		/// </summary>
		private void btnChangeChessboardBorderColor_Click(object sender, System.EventArgs e)
		{
			colorDialog1.Color = _objChessboardBorderColor;
			colorDialog1.ShowDialog();
			_objChessboardBorderColor = colorDialog1.Color;
			lblChessboardBorderColor.BackColor = _objChessboardBorderColor;
		}

		/// <summary>
		/// The btnResetChessboardUI_Click method.
		/// </summary>
		private void btnResetChessboardUI_Click(object sender, System.EventArgs e)
		{
			// Defaults are applied through the public properties rather than the private fields,
			// so whatever those setters do runs for each value; the piece set also returns to
			// Classic.
			this.ChessboardWhiteSquareColor = Color.FromArgb(-525604);
			this.ChessboardBlackSquareColor = Color.FromArgb(-7890862);
			this.ChessboardBorderColor = Color.FromArgb(-3215456);
			
			this.HighlightLastMoveColor = Color.FromArgb(-16776961);
			
			// The correct-piece colour and the interesting-move colour are set to the same ARGB
			// value.
			this.HighlightCorrectPieceColor = Color.FromArgb(-16711936);
			this.HighlightCandidateMoveBadColor = Color.FromArgb(-65536);
			this.HighlightCandidateMoveDubiosColor = Color.FromArgb(-32768);
			this.HighlightCandidateMoveGoodColor = Color.FromArgb(-8323200);
			this.HighlightCandidateMoveInterestingColor = Color.FromArgb(-16711936);
			this.HighlightCandidateMoveNotFirstRankedColor = Color.FromArgb(-16744448);
			this.HighlightCandidateMoveStandardColor = Color.FromArgb(-13447886);
			this.ChessboardPieceSetType = enmChessboardPieceSetType.Classic;
		}

		/// <summary>
		/// The Options_Load method.
		/// </summary>
		private void Options_Load(object sender, System.EventArgs e)
		{
			//  Activate the chosen options tab...
			this.documentContainer1.Documents[TypConvert.ConvertToInt(_udtOptionTab)].Activate();
		}

		/// <summary>
		/// The optHighlightAllCandidateMoves_CheckedChanged method.
		/// </summary>
		private void optHighlightAllCandidateMoves_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The radioButton1_CheckedChanged method.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The optHighlightOnlyFirstRankedCandidateMove_CheckedChanged method.
		/// </summary>
		private void optHighlightOnlyFirstRankedCandidateMove_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The optHighlightLastMove_CheckedChanged method.
		/// </summary>
		private void optHighlightLastMove_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// The optNoHighlightingOfCandidateMoves_CheckedChanged method.
		/// </summary>
		private void optNoHighlightingOfCandidateMoves_CheckedChanged(object sender, System.EventArgs e)
		{
			// The arrow colour group is only usable while some form of candidate move highlighting
			// is selected.
			grpArrowColors.Enabled = optNoHighlightingOfCandidateMoves.Checked == false;
		}

		/// <summary>
		/// The optUpdateNoCheck_CheckedChanged method.
		/// </summary>
		private void optUpdateNoCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Interval settings are disabled while the "no update check" option is selected.
			grpUpdateCheckInterval.Enabled = optUpdateNoCheck.Checked == false;
		}

		/// <summary>
		/// The btnXboardEnginePath_Click method.
		/// </summary>
		private void btnXboardEnginePath_Click(object sender, System.EventArgs e)
		{
			// Same seeding as the watch file browser, because both share openFileDialog1.
			openFileDialog1.Filter = this.GetLocalization("Filter.ChessEngine");
			openFileDialog1.FileName = String.Empty;
			
			if (txtXboardEnginePath.Text != String.Empty)
			{
				// The starting folder comes from the text box contents, so a path typed by hand
				// also sets where the dialog opens.
				System.IO.FileInfo objFileInfo = new System.IO.FileInfo(txtXboardEnginePath.Text);
				openFileDialog1.InitialDirectory = objFileInfo.DirectoryName;
			}

			if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK && openFileDialog1.FileName != String.Empty)
			{
				txtXboardEnginePath.Text = openFileDialog1.FileName;
			}						
		}

		/// <summary>
		/// The btnHighlightNotFirstRanked_Click method.
		/// </summary>
		private void btnHighlightNotFirstRanked_Click(object sender, System.EventArgs e)
		{
			// Colour for candidate move arrows that are not first ranked, previewed on
			// lblArrowColorNotFirstRanked.
			colorDialog1.Color = _objArrowColorNotFirstRanked;
			colorDialog1.ShowDialog();
			_objArrowColorNotFirstRanked = colorDialog1.Color;
			lblArrowColorNotFirstRanked.BackColor = _objArrowColorNotFirstRanked;
		}

		/// <summary>
		/// The btnHighlightGood_Click method.
		/// </summary>
		private void btnHighlightGood_Click(object sender, System.EventArgs e)
		{
			// Arrow colour for moves assessed as good.
			colorDialog1.Color = _objArrowColorGood;
			colorDialog1.ShowDialog();
			_objArrowColorGood = colorDialog1.Color;
			lblArrowColorGood.BackColor = _objArrowColorGood;
		}

		/// <summary>
		/// The btnHighlightInteresting_Click method.
		/// </summary>
		private void btnHighlightInteresting_Click(object sender, System.EventArgs e)
		{
			// Arrow colour for moves assessed as interesting.
			colorDialog1.Color = _objArrowColorInteresting;
			colorDialog1.ShowDialog();
			_objArrowColorInteresting = colorDialog1.Color;
			lblArrowColorInteresting.BackColor = _objArrowColorInteresting;
		}

		/// <summary>
		/// The btnHighlightDubios_Click method.
		/// </summary>
		private void btnHighlightDubios_Click(object sender, System.EventArgs e)
		{
			// Arrow colour for moves assessed as dubious.
			colorDialog1.Color = _objArrowColorDubios;
			colorDialog1.ShowDialog();
			_objArrowColorDubios = colorDialog1.Color;
			lblArrowColorDubios.BackColor = _objArrowColorDubios;
		}

		/// <summary>
		/// The btnHighlightBad_Click method.
		/// </summary>
		private void btnHighlightBad_Click(object sender, System.EventArgs e)
		{
			// Arrow colour for moves assessed as bad.
			colorDialog1.Color = _objArrowColorBad;
			colorDialog1.ShowDialog();
			_objArrowColorBad = colorDialog1.Color;
			lblArrowColorBad.BackColor = _objArrowColorBad;
		}

		/// <summary>
		/// The btnHighlightCorrectPieceColor_Click method.
		/// </summary>
		private void btnHighlightCorrectPieceColor_Click(object sender, System.EventArgs e)
		{
			// Colour used when highlighting the correct piece.
			colorDialog1.Color = _objHighlightCorrectPieceColor;
			colorDialog1.ShowDialog();
			_objHighlightCorrectPieceColor = colorDialog1.Color;
			lblHighlightCorrectPieceColor.BackColor = _objHighlightCorrectPieceColor;
		}

		/// <summary>
		/// The chkArrowColorBasedOnAssessment_CheckedChanged method.
		/// </summary>
		private void chkArrowColorBasedOnAssessment_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the four assessment colours (bad, good, dubious, interesting) are switched on
			// or off here; the standard and not-first-ranked colour controls stay as they are.
			if (chkArrowColorBasedOnAssessment.Checked == true)
			{
				btnArrowColorBad.Enabled = true;
				btnArrowColorGood.Enabled = true;
				btnArrowColorDubios.Enabled = true;
				btnArrowColorInteresting.Enabled = true;
				lblArrowColorBad.Enabled = true;
				lblArrowColorGood.Enabled = true;
				lblArrowColorDubios.Enabled = true;
				lblArrowColorInteresting.Enabled = true;
			}
			else 
			{
				btnArrowColorBad.Enabled = false;
				btnArrowColorGood.Enabled = false;
				btnArrowColorDubios.Enabled = false;
				btnArrowColorInteresting.Enabled = false;
				lblArrowColorBad.Enabled = false;
				lblArrowColorGood.Enabled = false;
				lblArrowColorDubios.Enabled = false;
				lblArrowColorInteresting.Enabled = false;
			}

		}

		/// <summary>
		/// The chkHighlightLastMove_CheckedChanged method.
		/// </summary>
		private void chkHighlightLastMove_CheckedChanged(object sender, System.EventArgs e)
		{	
			// The last-move colour label and button are enabled exactly while the check box is
			// ticked.
			lblHighlightLastMoveColor.Enabled = this.chkHighlightLastMove.Checked;
			btnHighlightLastMoveColor.Enabled = this.chkHighlightLastMove.Checked;
		}

		/// <summary>
		/// The btnHighlightLastMoveColor_Click method.
		/// </summary>
		private void btnHighlightLastMoveColor_Click(object sender, System.EventArgs e)
		{
			// Colour used for highlighting the last move; the button is only enabled while
			// chkHighlightLastMove is checked.
			colorDialog1.Color = _objHighlightLastMoveColor;
			colorDialog1.ShowDialog();
			_objHighlightLastMoveColor = colorDialog1.Color;
			lblHighlightLastMoveColor.BackColor = _objHighlightLastMoveColor;
		}

		/// <summary>
		/// The btnArrowColorStandard_Click method.
		/// </summary>
		private void btnArrowColorStandard_Click(object sender, System.EventArgs e)
		{
			// Arrow colour used when assessment-based colouring is not in effect.
			colorDialog1.Color = _objArrowColorStandard;
			colorDialog1.ShowDialog();
			_objArrowColorStandard = colorDialog1.Color;
			lblArrowColorStandard.BackColor = _objArrowColorStandard;
		}

		/// <summary>
		/// The dockControl1_Closing method.
		/// </summary>
		private void dockControl1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		
		/// <summary>
		/// Get the corresponding localized text of a key.
		/// </summary>
		/// <param name="key">Localization Key</param>
		/// <returns>Localized Text.</returns>
		private string GetLocalization(string key)
		{
			// A new ResourceManager is built on every call and looks for the
			// "ChessPositionTrainer.Languages.strings" resources in the assembly that contains
			// ChessPositionTrainerConsole; GetString returns null for a key that is not present.
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
			return rm.GetString(key);
		}
	}
}
