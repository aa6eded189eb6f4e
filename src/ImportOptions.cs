/*
 * Dialog that gathers import settings. Four check boxes map straight to boolean properties, and
 * the move-count spinner plus the "all" check box combine into one number, where 0 means no limit.
 * Callers set the properties, show the form, then check Abort before reading the values back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ChessPositionTrainer {
    public class ImportOptions : System.Windows.Forms.Form {
      private System.Windows.Forms.CheckBox chkImportNoVariations;
      private System.Windows.Forms.CheckBox chkImportAll;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.NumericUpDown numImportMoveNumber;
      private System.Windows.Forms.Button btnOK;
      private System.Windows.Forms.Button btnAbort;
      private System.Windows.Forms.CheckBox chkImportUseGameResults;
      private System.Windows.Forms.CheckBox chkImportCommentsAsMoveComments;
      private System.Windows.Forms.CheckBox chkImportAppendComments;

      /// <summary>
      /// Starts as true, so closing through the title bar, which runs no button handler, still
      /// counts as an abort.
      /// </summary>
      private bool _bAbort = true;
      public bool Abort { get { return _bAbort; } }

      public bool ImportSkipVariations { get { return chkImportNoVariations.Checked; } set { chkImportNoVariations.Checked = value; } }
      public bool ImportUseGameResults { get { return chkImportUseGameResults.Checked; } set { chkImportUseGameResults.Checked = value; } }
      public bool ImportCommentsAsMoveComments { get { return chkImportCommentsAsMoveComments.Checked; } set { chkImportCommentsAsMoveComments.Checked = value; } }
      public bool ImportAppendComments { get { return chkImportAppendComments.Checked; } set { chkImportAppendComments.Checked = value; } }

      /// <summary>
      /// The getter gives 0 when "all" is checked, otherwise the spinner value. Setting 0 or less
      /// checks "all", disables the spinner and resets it to 40, so a later get returns 0. Setting
      /// 25 unchecks "all" and shows 25. A value outside the spinner's Minimum or Maximum makes
      /// NumericUpDown throw.
      /// </summary>
      public int ImportNumberOfMoves {
         get { 
           if (chkImportAll.Checked) return 0;
           return (int)numImportMoveNumber.Value;
         }
         set { 
           if (value < 1) {
             chkImportAll.Checked = true;
             numImportMoveNumber.Enabled = false;
             numImportMoveNumber.Value = 40;
           } else {
             chkImportAll.Checked = false;
             numImportMoveNumber.Enabled = true;
             if (value < 1) numImportMoveNumber.Value = 40; else numImportMoveNumber.Value = value;
           }
         }
      }
      /// <summary>
      /// Write-only. It recolors the form and both buttons together.
      /// </summary>
      public Color PopupWindowsBackgroundColor { set { BackColor = value; btnAbort.BackColor = value; btnOK.BackColor = value; } }

      private System.ComponentModel.Container components = null;

      public ImportOptions() {
         InitializeComponent();
      }

      protected override void Dispose(bool disposing) {
         if( disposing ) {
           if(components != null) components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportOptions));
         this.chkImportNoVariations = new System.Windows.Forms.CheckBox();
         this.chkImportAll = new System.Windows.Forms.CheckBox();
         this.label7 = new System.Windows.Forms.Label();
         this.numImportMoveNumber = new System.Windows.Forms.NumericUpDown();
         this.btnOK = new System.Windows.Forms.Button();
         this.btnAbort = new System.Windows.Forms.Button();
         this.chkImportUseGameResults = new System.Windows.Forms.CheckBox();
         this.chkImportAppendComments = new System.Windows.Forms.CheckBox();
         this.chkImportCommentsAsMoveComments = new System.Windows.Forms.CheckBox();
         ((System.ComponentModel.ISupportInitialize)(this.numImportMoveNumber)).BeginInit();
         this.SuspendLayout();

         // chkImportNoVariations
         resources.ApplyResources(this.chkImportNoVariations, "chkImportNoVariations");
         this.chkImportNoVariations.Name = "chkImportNoVariations";

         // chkImportAll
         resources.ApplyResources(this.chkImportAll, "chkImportAll");
         this.chkImportAll.Name = "chkImportAll";
         this.chkImportAll.CheckedChanged += new System.EventHandler(this.chkImportAll_CheckedChanged);

         // label7
         resources.ApplyResources(this.label7, "label7");
         this.label7.Name = "label7";

         // numImportMoveNumber
         resources.ApplyResources(this.numImportMoveNumber, "numImportMoveNumber");
         this.numImportMoveNumber.Minimum = new decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
         this.numImportMoveNumber.Name = "numImportMoveNumber";
         this.numImportMoveNumber.Value = new decimal(new int[] {
                                                                  40,
                                                                  0,
                                                                  0,
                                                                  0});

         // btnOK
         resources.ApplyResources(this.btnOK, "btnOK");
         this.btnOK.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
         this.btnOK.Name = "btnOK";
         this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

         // btnAbort
         resources.ApplyResources(this.btnAbort, "btnAbort");
         this.btnAbort.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
         this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnAbort.Name = "btnAbort";
         this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);

         // chkImportUseGameResults
         resources.ApplyResources(this.chkImportUseGameResults, "chkImportUseGameResults");
         this.chkImportUseGameResults.Name = "chkImportUseGameResults";

         // chkImportAppendComments
         resources.ApplyResources(this.chkImportAppendComments, "chkImportAppendComments");
         this.chkImportAppendComments.Name = "chkImportAppendComments";

         // chkImportCommentsAsMoveComments
         resources.ApplyResources(this.chkImportCommentsAsMoveComments, "chkImportCommentsAsMoveComments");
         this.chkImportCommentsAsMoveComments.Name = "chkImportCommentsAsMoveComments";

         // ImportOptions
         resources.ApplyResources(this, "$this");
         this.AcceptButton = this.btnOK;
         this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
         this.CancelButton = this.btnAbort;
         this.Controls.Add(this.chkImportCommentsAsMoveComments);
         this.Controls.Add(this.chkImportAppendComments);
         this.Controls.Add(this.chkImportUseGameResults);
         this.Controls.Add(this.btnOK);
         this.Controls.Add(this.btnAbort);
         this.Controls.Add(this.chkImportNoVariations);
         this.Controls.Add(this.chkImportAll);
         this.Controls.Add(this.label7);
         this.Controls.Add(this.numImportMoveNumber);
         this.Name = "ImportOptions";
         ((System.ComponentModel.ISupportInitialize)(this.numImportMoveNumber)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion
      #region EventHandler

      private void btnOK_Click(object sender, System.EventArgs e) {
        // Only this handler clears the flag, so only OK marks the dialog as accepted.
        _bAbort = false;
        Close();
      }

      private void btnAbort_Click(object sender, System.EventArgs e) {
        _bAbort = true;
        Close();
      }

      private void chkImportAll_CheckedChanged(object sender, System.EventArgs e) {
        // Keeps the spinner disabled while "all" is checked, matching what the ImportNumberOfMoves
        // setter sets up.
        numImportMoveNumber.Enabled = !chkImportAll.Checked;
      }
      #endregion
   }
}
