/*
 * Finishes setting up the form: loads image lists, menu-item settings and form properties from
 * resources, wires event handlers, adds the dock controls, then resumes layout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Cafechess.Engines;
using Cafechess.Validation;
using DgtElectronicBoardCpt;

namespace ChessPositionTrainer
{
	public partial class ChessPositionTrainerConsole : Form, IValidationEvents, IChessEngineEvents, IDgtEvents
	{
		/// <summary>
		/// Each evaluation menu item's Index (0 to 9) matches its position in the AddRange array,
		/// and ResumeLayout(false) resumes layout without forcing an immediate pass.
		/// </summary>
		private void InitializeComponentPart7()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChessPositionTrainerConsole));
			this.imageHighlights.TransparentColor = System.Drawing.Color.Transparent;
			this.imagePiecesClassic.ImageSize = ((System.Drawing.Size)(resources.GetObject("imagePiecesClassic.ImageSize")));
			this.imagePiecesClassic.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagePiecesClassic.ImageStream")));
			this.imagePiecesClassic.TransparentColor = System.Drawing.Color.Transparent;
			this.imageBoard.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageBoard.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageBoard.ImageSize")));
			this.imageBoard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageBoard.ImageStream")));
			this.imageBoard.TransparentColor = System.Drawing.Color.Transparent;
			this.imagePiecesChessmaster.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imagePiecesChessmaster.ImageSize = ((System.Drawing.Size)(resources.GetObject("imagePiecesChessmaster.ImageSize")));
			this.imagePiecesChessmaster.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagePiecesChessmaster.ImageStream")));
			this.imagePiecesChessmaster.TransparentColor = System.Drawing.Color.Transparent;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.cmnPositionEvaluation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								  this.cmnPositionEvaluationNone,
																								  this.cmnPositionEvaluationWhiteDecisive,
																								  this.cmnPositionEvaluationWhiteClear,
																								  this.cmnPositionEvaluationWhiteSlight,
																								  this.cmnPositionEvaluationBalanced,
																								  this.cmnPositionEvaluationBlackSlight,
																								  this.cmnPositionEvaluationBlackClear,
																								  this.cmnPositionEvaluationBlackDecisive,
																								  this.cmnPositionEvaluationBlackUnclear,
																								  this.cmnPositionEvaluationBlackCompensation});
			this.cmnPositionEvaluation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmnPositionEvaluation.RightToLeft")));
			this.cmnPositionEvaluationNone.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationNone.Enabled")));
			this.cmnPositionEvaluationNone.Index = 0;
			this.cmnPositionEvaluationNone.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationNone.Shortcut")));
			this.cmnPositionEvaluationNone.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationNone.ShowShortcut")));
			this.cmnPositionEvaluationNone.Text = resources.GetString("cmnPositionEvaluationNone.Text");
			this.cmnPositionEvaluationNone.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationNone.Visible")));
			this.cmnPositionEvaluationNone.Click += new System.EventHandler(this.cmnPositionEvaluationNone_Click);
			this.cmnPositionEvaluationWhiteDecisive.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationWhiteDecisive.Enabled")));
			this.cmnPositionEvaluationWhiteDecisive.Index = 1;
			this.cmnPositionEvaluationWhiteDecisive.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationWhiteDecisive.Shortcut")));
			this.cmnPositionEvaluationWhiteDecisive.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationWhiteDecisive.ShowShortcut")));
			this.cmnPositionEvaluationWhiteDecisive.Text = resources.GetString("cmnPositionEvaluationWhiteDecisive.Text");
			this.cmnPositionEvaluationWhiteDecisive.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationWhiteDecisive.Visible")));
			this.cmnPositionEvaluationWhiteDecisive.Click += new System.EventHandler(this.cmnPositionEvaluationWhiteDecisive_Click);
			this.cmnPositionEvaluationWhiteClear.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationWhiteClear.Enabled")));
			this.cmnPositionEvaluationWhiteClear.Index = 2;
			this.cmnPositionEvaluationWhiteClear.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationWhiteClear.Shortcut")));
			this.cmnPositionEvaluationWhiteClear.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationWhiteClear.ShowShortcut")));
			this.cmnPositionEvaluationWhiteClear.Text = resources.GetString("cmnPositionEvaluationWhiteClear.Text");
			this.cmnPositionEvaluationWhiteClear.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationWhiteClear.Visible")));
			this.cmnPositionEvaluationWhiteClear.Click += new System.EventHandler(this.cmnPositionEvaluationWhiteClear_Click);
			this.cmnPositionEvaluationWhiteSlight.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationWhiteSlight.Enabled")));
			this.cmnPositionEvaluationWhiteSlight.Index = 3;
			this.cmnPositionEvaluationWhiteSlight.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationWhiteSlight.Shortcut")));
			this.cmnPositionEvaluationWhiteSlight.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationWhiteSlight.ShowShortcut")));
			this.cmnPositionEvaluationWhiteSlight.Text = resources.GetString("cmnPositionEvaluationWhiteSlight.Text");
			this.cmnPositionEvaluationWhiteSlight.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationWhiteSlight.Visible")));
			this.cmnPositionEvaluationWhiteSlight.Click += new System.EventHandler(this.cmnPositionEvaluationWhiteSlight_Click);
			this.cmnPositionEvaluationBalanced.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationBalanced.Enabled")));
			this.cmnPositionEvaluationBalanced.Index = 4;
			this.cmnPositionEvaluationBalanced.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationBalanced.Shortcut")));
			this.cmnPositionEvaluationBalanced.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationBalanced.ShowShortcut")));
			this.cmnPositionEvaluationBalanced.Text = resources.GetString("cmnPositionEvaluationBalanced.Text");
			this.cmnPositionEvaluationBalanced.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationBalanced.Visible")));
			this.cmnPositionEvaluationBalanced.Click += new System.EventHandler(this.cmnPositionEvaluationBalanced_Click);
			this.cmnPositionEvaluationBlackSlight.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationBlackSlight.Enabled")));
			this.cmnPositionEvaluationBlackSlight.Index = 5;
			this.cmnPositionEvaluationBlackSlight.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationBlackSlight.Shortcut")));
			this.cmnPositionEvaluationBlackSlight.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationBlackSlight.ShowShortcut")));
			this.cmnPositionEvaluationBlackSlight.Text = resources.GetString("cmnPositionEvaluationBlackSlight.Text");
			this.cmnPositionEvaluationBlackSlight.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationBlackSlight.Visible")));
			this.cmnPositionEvaluationBlackSlight.Click += new System.EventHandler(this.cmnPositionEvaluationBlackSlight_Click);
			this.cmnPositionEvaluationBlackClear.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationBlackClear.Enabled")));
			this.cmnPositionEvaluationBlackClear.Index = 6;
			this.cmnPositionEvaluationBlackClear.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationBlackClear.Shortcut")));
			this.cmnPositionEvaluationBlackClear.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationBlackClear.ShowShortcut")));
			this.cmnPositionEvaluationBlackClear.Text = resources.GetString("cmnPositionEvaluationBlackClear.Text");
			this.cmnPositionEvaluationBlackClear.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationBlackClear.Visible")));
			this.cmnPositionEvaluationBlackClear.Click += new System.EventHandler(this.cmnPositionEvaluationBlackClear_Click);
			this.cmnPositionEvaluationBlackDecisive.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationBlackDecisive.Enabled")));
			this.cmnPositionEvaluationBlackDecisive.Index = 7;
			this.cmnPositionEvaluationBlackDecisive.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationBlackDecisive.Shortcut")));
			this.cmnPositionEvaluationBlackDecisive.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationBlackDecisive.ShowShortcut")));
			this.cmnPositionEvaluationBlackDecisive.Text = resources.GetString("cmnPositionEvaluationBlackDecisive.Text");
			this.cmnPositionEvaluationBlackDecisive.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationBlackDecisive.Visible")));
			this.cmnPositionEvaluationBlackDecisive.Click += new System.EventHandler(this.cmnPositionEvaluationBlackDecisive_Click);
			this.cmnPositionEvaluationBlackUnclear.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationBlackUnclear.Enabled")));
			this.cmnPositionEvaluationBlackUnclear.Index = 8;
			this.cmnPositionEvaluationBlackUnclear.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationBlackUnclear.Shortcut")));
			this.cmnPositionEvaluationBlackUnclear.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationBlackUnclear.ShowShortcut")));
			this.cmnPositionEvaluationBlackUnclear.Text = resources.GetString("cmnPositionEvaluationBlackUnclear.Text");
			this.cmnPositionEvaluationBlackUnclear.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationBlackUnclear.Visible")));
			this.cmnPositionEvaluationBlackUnclear.Click += new System.EventHandler(this.cmnPositionEvaluationBlackUnclear_Click);
			this.cmnPositionEvaluationBlackCompensation.Enabled = ((bool)(resources.GetObject("cmnPositionEvaluationBlackCompensation.Enabled")));
			this.cmnPositionEvaluationBlackCompensation.Index = 9;
			this.cmnPositionEvaluationBlackCompensation.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("cmnPositionEvaluationBlackCompensation.Shortcut")));
			this.cmnPositionEvaluationBlackCompensation.ShowShortcut = ((bool)(resources.GetObject("cmnPositionEvaluationBlackCompensation.ShowShortcut")));
			this.cmnPositionEvaluationBlackCompensation.Text = resources.GetString("cmnPositionEvaluationBlackCompensation.Text");
			this.cmnPositionEvaluationBlackCompensation.Visible = ((bool)(resources.GetObject("cmnPositionEvaluationBlackCompensation.Visible")));
			this.cmnPositionEvaluationBlackCompensation.Click += new System.EventHandler(this.cmnPositionEvaluationBlackCompensation_Click);
			this.timerTraining.Tick += new System.EventHandler(this.timerTraining_Tick);
			this.updateAnalysis.Interval = 1500;
			this.updateAnalysis.Tick += new System.EventHandler(this.updateAnalysis_Tick);
			this.timerWaitingForSpace.Tick += new System.EventHandler(this.timerWaitingForSpace_Tick);
			this.timerShowCorrectMove.Tick += new System.EventHandler(this.timerShowCorrectMove_Tick);
			((TD.SandBar.ToolbarItemBase)(this.buttonItem2)).Text = resources.GetString("buttonItem2.Text");
			((TD.SandBar.ToolbarItemBase)(this.buttonItem2)).ToolTipText = resources.GetString("buttonItem2.ToolTipText");
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.docMain);
			this.Controls.Add(this.leftSandDock);
			this.Controls.Add(this.rightSandDock);
			this.Controls.Add(this.bottomSandDock);
			this.Controls.Add(this.topSandDock);
			this.Controls.Add(this.leftSandBarDock);
			this.Controls.Add(this.rightSandBarDock);
			this.Controls.Add(this.bottomSandBarDock);
			this.Controls.Add(this.topSandBarDock);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.KeyPreview = true;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ChessPositionTrainerConsole";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTipDynamic.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip1"));
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Key_Down);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ChessPositionTrainer_Closing);
			this.Load += new System.EventHandler(this.ChessPositionTrainer_Load);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.Main_Layout);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Key_Up);
			this.topSandBarDock.ResumeLayout(false);
			this.leftSandDock.ResumeLayout(false);
			this.tabRepertoireScore.ResumeLayout(false);
			this.tabMoveList.ResumeLayout(false);
			this.tabPositionList.ResumeLayout(false);
			this.bottomSandDock.ResumeLayout(false);
			this.tabPositionTree.ResumeLayout(false);
			this.panPositionTreeBottom.ResumeLayout(false);
			this.tabTrainingResult.ResumeLayout(false);
			this.tabPosition.ResumeLayout(false);
			this.tabCandidateMoves.ResumeLayout(false);
			this.tabSubRepertoires.ResumeLayout(false);
			this.rightSandDock.ResumeLayout(false);
			this.tabPositionComment.ResumeLayout(false);
			this.tabXboardEngine.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
