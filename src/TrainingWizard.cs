/*
 * Walks the user through wizard pages to choose a training repertoire, a repertoire type and a
 * knowledge level, then writes matching drill settings into an ITrainingOptions object. SetOptions
 * must be called before the form is used: it stores the options and the repertoire manager, styles
 * a read-only preview board and binds the repertoire list, whose selection drives
 * UpdateChessboard. UpdateChessboard shows the repertoire's last position and presets the
 * knowledge slider from its training score. It also rewires the page order so the type page is
 * skipped when the repertoire has no named positions. When the finish page is about to appear,
 * Finish maps the slider's band of ten onto fixed option values for openings or tactics. Callers
 * read the edited options through GetOptions, and read the cancel and checkbox state through Abort
 * and ShowAlways.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ChessPositionTrainer.Training;
using ChessPositionTrainer.Utilities;

#endregion

namespace ChessPositionTrainer
{
    /// <summary>
    /// Summary description for TrainingWizard.
    /// </summary>
    public class TrainingWizard : Form
    {
        /// <summary>
        /// Options received in SetOptions; UpdateChessboard, both radio handlers and the Finish
        /// path all write into this same instance, so it must be assigned before any control event
        /// reaches them.
        /// </summary>
        private ITrainingOptions iTrainingOptions;
        /// <summary>
        /// Supplies the repertoire list bound to the combo box and the lookup by GUID in
        /// UpdateChessboard; assigned in SetOptions.
        /// </summary>
        private TrainingRepertoireManager coTrainingRepertoireManager;
        private Divelements.WizardFramework.Wizard wizard1;
        private Divelements.WizardFramework.IntroductionPage introductionPage1;
        private Divelements.WizardFramework.FinishPage finishPage1;
        private Divelements.WizardFramework.WizardPage wizardPage1;
        /// <summary>
        /// Preview board for the selected repertoire; SetOptions disables it, so it only displays a
        /// position set through its FenNotation.
        /// </summary>
        private Cafechess.Control.Chessboard.ChessBoardII coChessBoard;
        private ComboBox cboSubRepertoire;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Knowledge slider with Maximum 100 set in the designer; its value picks one of eleven
        /// levels in UpdateDifficultLevel and in both settings methods.
        /// </summary>
        private TrackBar trackBarKnowledge;
        private RadioButton optRepertoireTypeTacticalPositions;
        private RadioButton optRepertoireTypeOpening;
        private Divelements.WizardFramework.WizardPage wizardPageRepertoireType;
        private Divelements.WizardFramework.WizardPage wizardPageSelectRepertoire;
        private Divelements.WizardFramework.WizardPage wizardPageSelectDifficultLevel;
        /// <summary>
        /// Designer default is checked; SetOptions overwrites it from the stored options and
        /// ShowAlways reads it back.
        /// </summary>
        private CheckBox chkShowWizardAlways;
        private Label lblSubRepertoireKnowledge;
        private Label label4;
        private Label lblLevel;
        private Label lblLevelDescription;
        /// <summary>
        /// Starts true, is cleared by the constructor after InitializeComponent, and is set again
        /// only by wizard1_Cancel, so Abort reads true only after the wizard was cancelled.
        /// </summary>
        private bool _bAbort = true;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        public TrainingWizard()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Cleared only after the designer setup has completed; from here on only the Cancel
            // event sets it back.
            _bAbort = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose; base.Dispose runs in
            // both cases so the form's own handles are always cleaned up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources =
                new System.Resources.ResourceManager(typeof (TrainingWizard));
            this.wizard1 = new Divelements.WizardFramework.Wizard();
            this.wizardPageSelectRepertoire = new Divelements.WizardFramework.WizardPage();
            this.label1 = new System.Windows.Forms.Label();
            this.coChessBoard = new Cafechess.Control.Chessboard.ChessBoardII();
            this.cboSubRepertoire = new System.Windows.Forms.ComboBox();
            this.wizardPageRepertoireType = new Divelements.WizardFramework.WizardPage();
            this.label2 = new System.Windows.Forms.Label();
            this.optRepertoireTypeTacticalPositions = new System.Windows.Forms.RadioButton();
            this.optRepertoireTypeOpening = new System.Windows.Forms.RadioButton();
            this.wizardPageSelectDifficultLevel = new Divelements.WizardFramework.WizardPage();
            this.lblLevelDescription = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSubRepertoireKnowledge = new System.Windows.Forms.Label();
            this.trackBarKnowledge = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.finishPage1 = new Divelements.WizardFramework.FinishPage();
            this.introductionPage1 = new Divelements.WizardFramework.IntroductionPage();
            this.chkShowWizardAlways = new System.Windows.Forms.CheckBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.wizardPage1 = new Divelements.WizardFramework.WizardPage();
            this.wizard1.SuspendLayout();
            this.wizardPageSelectRepertoire.SuspendLayout();
            this.wizardPageRepertoireType.SuspendLayout();
            this.wizardPageSelectDifficultLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.trackBarKnowledge)).BeginInit();
            this.introductionPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizard1
            // 
            this.wizard1.AccessibleDescription = resources.GetString("wizard1.AccessibleDescription");
            this.wizard1.AccessibleName = resources.GetString("wizard1.AccessibleName");
            this.wizard1.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("wizard1.Anchor")));
            this.wizard1.AutoScroll = ((bool) (resources.GetObject("wizard1.AutoScroll")));
            this.wizard1.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("wizard1.AutoScrollMargin")));
            this.wizard1.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("wizard1.AutoScrollMinSize")));
            this.wizard1.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("wizard1.BackgroundImage")));
            this.wizard1.BannerImage = ((System.Drawing.Image) (resources.GetObject("wizard1.BannerImage")));
            this.wizard1.CancelText = resources.GetString("wizard1.CancelText");
            this.wizard1.Controls.Add(this.introductionPage1);
            this.wizard1.Controls.Add(this.wizardPageSelectRepertoire);
            this.wizard1.Controls.Add(this.wizardPageRepertoireType);
            this.wizard1.Controls.Add(this.finishPage1);
            this.wizard1.Controls.Add(this.wizardPageSelectDifficultLevel);
            this.wizard1.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("wizard1.Dock")));
            this.wizard1.Enabled = ((bool) (resources.GetObject("wizard1.Enabled")));
            this.wizard1.FinishText = resources.GetString("wizard1.FinishText");
            this.wizard1.Font = ((System.Drawing.Font) (resources.GetObject("wizard1.Font")));
            this.wizard1.HelpText = resources.GetString("wizard1.HelpText");
            this.wizard1.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("wizard1.ImeMode")));
            this.wizard1.Location = ((System.Drawing.Point) (resources.GetObject("wizard1.Location")));
            this.wizard1.MarginImage = ((System.Drawing.Image) (resources.GetObject("wizard1.MarginImage")));
            this.wizard1.Name = "wizard1";
            this.wizard1.NextText = resources.GetString("wizard1.NextText");
            this.wizard1.PreviousText = resources.GetString("wizard1.PreviousText");
            this.wizard1.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("wizard1.RightToLeft")));
            this.wizard1.SelectedPage = this.introductionPage1;
            this.wizard1.Size = ((System.Drawing.Size) (resources.GetObject("wizard1.Size")));
            this.wizard1.TabIndex = ((int) (resources.GetObject("wizard1.TabIndex")));
            this.wizard1.Text = resources.GetString("wizard1.Text");
            this.wizard1.Visible = ((bool) (resources.GetObject("wizard1.Visible")));
            this.wizard1.Cancel += new System.EventHandler(this.wizard1_Cancel);
            // 
            // wizardPageSelectRepertoire
            // 
            this.wizardPageSelectRepertoire.AccessibleDescription =
                resources.GetString("wizardPageSelectRepertoire.AccessibleDescription");
            this.wizardPageSelectRepertoire.AccessibleName = resources.GetString("wizardPageSelectRepertoire.AccessibleName");
            this.wizardPageSelectRepertoire.AllowMoveNext = false;
            this.wizardPageSelectRepertoire.Anchor =
                ((System.Windows.Forms.AnchorStyles) (resources.GetObject("wizardPageSelectRepertoire.Anchor")));
            this.wizardPageSelectRepertoire.AutoScroll = ((bool) (resources.GetObject("wizardPageSelectRepertoire.AutoScroll")));
            this.wizardPageSelectRepertoire.AutoScrollMargin =
                ((System.Drawing.Size) (resources.GetObject("wizardPageSelectRepertoire.AutoScrollMargin")));
            this.wizardPageSelectRepertoire.AutoScrollMinSize =
                ((System.Drawing.Size) (resources.GetObject("wizardPageSelectRepertoire.AutoScrollMinSize")));
            this.wizardPageSelectRepertoire.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("wizardPageSelectRepertoire.BackgroundImage")));
            this.wizardPageSelectRepertoire.Controls.Add(this.label1);
            this.wizardPageSelectRepertoire.Controls.Add(this.coChessBoard);
            this.wizardPageSelectRepertoire.Controls.Add(this.cboSubRepertoire);
            this.wizardPageSelectRepertoire.Description = resources.GetString("wizardPageSelectRepertoire.Description");
            this.wizardPageSelectRepertoire.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("wizardPageSelectRepertoire.Dock")));
            this.wizardPageSelectRepertoire.Enabled = ((bool) (resources.GetObject("wizardPageSelectRepertoire.Enabled")));
            this.wizardPageSelectRepertoire.Font = ((System.Drawing.Font) (resources.GetObject("wizardPageSelectRepertoire.Font")));
            this.wizardPageSelectRepertoire.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("wizardPageSelectRepertoire.ImeMode")));
            this.wizardPageSelectRepertoire.Location = ((System.Drawing.Point) (resources.GetObject("wizardPageSelectRepertoire.Location")));
            this.wizardPageSelectRepertoire.Name = "wizardPageSelectRepertoire";
            this.wizardPageSelectRepertoire.NextPage = this.wizardPageRepertoireType;
            this.wizardPageSelectRepertoire.PreviousPage = this.introductionPage1;
            this.wizardPageSelectRepertoire.ProceedText = resources.GetString("wizardPageSelectRepertoire.ProceedText");
            this.wizardPageSelectRepertoire.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("wizardPageSelectRepertoire.RightToLeft")));
            this.wizardPageSelectRepertoire.Size = ((System.Drawing.Size) (resources.GetObject("wizardPageSelectRepertoire.Size")));
            this.wizardPageSelectRepertoire.TabIndex = ((int) (resources.GetObject("wizardPageSelectRepertoire.TabIndex")));
            this.wizardPageSelectRepertoire.Text = resources.GetString("wizardPageSelectRepertoire.Text");
            this.wizardPageSelectRepertoire.Visible = ((bool) (resources.GetObject("wizardPageSelectRepertoire.Visible")));
            this.wizardPageSelectRepertoire.BeforeDisplay += new System.EventHandler(this.wizardPageSelectRepertoire_BeforeDisplay);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool) (resources.GetObject("label1.AutoSize")));
            this.label1.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("label1.Dock")));
            this.label1.Enabled = ((bool) (resources.GetObject("label1.Enabled")));
            this.label1.Font = ((System.Drawing.Font) (resources.GetObject("label1.Font")));
            this.label1.Image = ((System.Drawing.Image) (resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int) (resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point) (resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size) (resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int) (resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool) (resources.GetObject("label1.Visible")));
            // 
            // coChessBoard
            // 
            this.coChessBoard.AccessibleDescription = resources.GetString("coChessBoard.AccessibleDescription");
            this.coChessBoard.AccessibleName = resources.GetString("coChessBoard.AccessibleName");
            this.coChessBoard.AllowDrop = true;
            this.coChessBoard.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("coChessBoard.Anchor")));
            this.coChessBoard.AutoScroll = ((bool) (resources.GetObject("coChessBoard.AutoScroll")));
            this.coChessBoard.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("coChessBoard.AutoScrollMargin")));
            this.coChessBoard.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("coChessBoard.AutoScrollMinSize")));
            this.coChessBoard.BackColor = System.Drawing.SystemColors.Control;
            this.coChessBoard.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("coChessBoard.BackgroundImage")));
            this.coChessBoard.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("coChessBoard.Dock")));
            this.coChessBoard.EnableAltKeys = true;
            this.coChessBoard.Enabled = ((bool) (resources.GetObject("coChessBoard.Enabled")));
            this.coChessBoard.Font = ((System.Drawing.Font) (resources.GetObject("coChessBoard.Font")));
            this.coChessBoard.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("coChessBoard.ImeMode")));
            this.coChessBoard.Location = ((System.Drawing.Point) (resources.GetObject("coChessBoard.Location")));
            this.coChessBoard.Name = "coChessBoard";
            this.coChessBoard.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("coChessBoard.RightToLeft")));
            this.coChessBoard.Size = ((System.Drawing.Size) (resources.GetObject("coChessBoard.Size")));
            this.coChessBoard.TabIndex = ((int) (resources.GetObject("coChessBoard.TabIndex")));
            this.coChessBoard.Visible = ((bool) (resources.GetObject("coChessBoard.Visible")));
            // 
            // cboSubRepertoire
            // 
            this.cboSubRepertoire.AccessibleDescription = resources.GetString("cboSubRepertoire.AccessibleDescription");
            this.cboSubRepertoire.AccessibleName = resources.GetString("cboSubRepertoire.AccessibleName");
            this.cboSubRepertoire.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("cboSubRepertoire.Anchor")));
            this.cboSubRepertoire.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("cboSubRepertoire.BackgroundImage")));
            this.cboSubRepertoire.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("cboSubRepertoire.Dock")));
            this.cboSubRepertoire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSubRepertoire.Enabled = ((bool) (resources.GetObject("cboSubRepertoire.Enabled")));
            this.cboSubRepertoire.Font = ((System.Drawing.Font) (resources.GetObject("cboSubRepertoire.Font")));
            this.cboSubRepertoire.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("cboSubRepertoire.ImeMode")));
            this.cboSubRepertoire.IntegralHeight = ((bool) (resources.GetObject("cboSubRepertoire.IntegralHeight")));
            this.cboSubRepertoire.ItemHeight = ((int) (resources.GetObject("cboSubRepertoire.ItemHeight")));
            this.cboSubRepertoire.Location = ((System.Drawing.Point) (resources.GetObject("cboSubRepertoire.Location")));
            this.cboSubRepertoire.MaxDropDownItems = ((int) (resources.GetObject("cboSubRepertoire.MaxDropDownItems")));
            this.cboSubRepertoire.MaxLength = ((int) (resources.GetObject("cboSubRepertoire.MaxLength")));
            this.cboSubRepertoire.Name = "cboSubRepertoire";
            this.cboSubRepertoire.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("cboSubRepertoire.RightToLeft")));
            this.cboSubRepertoire.Size = ((System.Drawing.Size) (resources.GetObject("cboSubRepertoire.Size")));
            this.cboSubRepertoire.TabIndex = ((int) (resources.GetObject("cboSubRepertoire.TabIndex")));
            this.cboSubRepertoire.Text = resources.GetString("cboSubRepertoire.Text");
            this.cboSubRepertoire.Visible = ((bool) (resources.GetObject("cboSubRepertoire.Visible")));
            this.cboSubRepertoire.SelectedIndexChanged += new System.EventHandler(this.cboSubRepertoire_SelectedIndexChanged);
            // 
            // wizardPageRepertoireType
            // 
            this.wizardPageRepertoireType.AccessibleDescription = resources.GetString("wizardPageRepertoireType.AccessibleDescription");
            this.wizardPageRepertoireType.AccessibleName = resources.GetString("wizardPageRepertoireType.AccessibleName");
            this.wizardPageRepertoireType.AllowMoveNext = false;
            this.wizardPageRepertoireType.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("wizardPageRepertoireType.Anchor")));
            this.wizardPageRepertoireType.AutoScroll = ((bool) (resources.GetObject("wizardPageRepertoireType.AutoScroll")));
            this.wizardPageRepertoireType.AutoScrollMargin =
                ((System.Drawing.Size) (resources.GetObject("wizardPageRepertoireType.AutoScrollMargin")));
            this.wizardPageRepertoireType.AutoScrollMinSize =
                ((System.Drawing.Size) (resources.GetObject("wizardPageRepertoireType.AutoScrollMinSize")));
            this.wizardPageRepertoireType.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("wizardPageRepertoireType.BackgroundImage")));
            this.wizardPageRepertoireType.Controls.Add(this.label2);
            this.wizardPageRepertoireType.Controls.Add(this.optRepertoireTypeTacticalPositions);
            this.wizardPageRepertoireType.Controls.Add(this.optRepertoireTypeOpening);
            this.wizardPageRepertoireType.Description = resources.GetString("wizardPageRepertoireType.Description");
            this.wizardPageRepertoireType.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("wizardPageRepertoireType.Dock")));
            this.wizardPageRepertoireType.Enabled = ((bool) (resources.GetObject("wizardPageRepertoireType.Enabled")));
            this.wizardPageRepertoireType.Font = ((System.Drawing.Font) (resources.GetObject("wizardPageRepertoireType.Font")));
            this.wizardPageRepertoireType.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("wizardPageRepertoireType.ImeMode")));
            this.wizardPageRepertoireType.Location = ((System.Drawing.Point) (resources.GetObject("wizardPageRepertoireType.Location")));
            this.wizardPageRepertoireType.Name = "wizardPageRepertoireType";
            this.wizardPageRepertoireType.NextPage = this.wizardPageSelectDifficultLevel;
            this.wizardPageRepertoireType.PreviousPage = this.wizardPageSelectRepertoire;
            this.wizardPageRepertoireType.ProceedText = resources.GetString("wizardPageRepertoireType.ProceedText");
            this.wizardPageRepertoireType.RightToLeft =
                ((System.Windows.Forms.RightToLeft) (resources.GetObject("wizardPageRepertoireType.RightToLeft")));
            this.wizardPageRepertoireType.Size = ((System.Drawing.Size) (resources.GetObject("wizardPageRepertoireType.Size")));
            this.wizardPageRepertoireType.TabIndex = ((int) (resources.GetObject("wizardPageRepertoireType.TabIndex")));
            this.wizardPageRepertoireType.Text = resources.GetString("wizardPageRepertoireType.Text");
            this.wizardPageRepertoireType.Visible = ((bool) (resources.GetObject("wizardPageRepertoireType.Visible")));
            this.wizardPageRepertoireType.BeforeDisplay +=
                new System.EventHandler(this.wizardPageRepertoireType_BeforeDisplay);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
            this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("label2.Anchor")));
            this.label2.AutoSize = ((bool) (resources.GetObject("label2.AutoSize")));
            this.label2.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("label2.Dock")));
            this.label2.Enabled = ((bool) (resources.GetObject("label2.Enabled")));
            this.label2.Font = ((System.Drawing.Font) (resources.GetObject("label2.Font")));
            this.label2.Image = ((System.Drawing.Image) (resources.GetObject("label2.Image")));
            this.label2.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("label2.ImageAlign")));
            this.label2.ImageIndex = ((int) (resources.GetObject("label2.ImageIndex")));
            this.label2.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("label2.ImeMode")));
            this.label2.Location = ((System.Drawing.Point) (resources.GetObject("label2.Location")));
            this.label2.Name = "label2";
            this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("label2.RightToLeft")));
            this.label2.Size = ((System.Drawing.Size) (resources.GetObject("label2.Size")));
            this.label2.TabIndex = ((int) (resources.GetObject("label2.TabIndex")));
            this.label2.Text = resources.GetString("label2.Text");
            this.label2.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("label2.TextAlign")));
            this.label2.Visible = ((bool) (resources.GetObject("label2.Visible")));
            // 
            // optRepertoireTypeTacticalPositions
            // 
            this.optRepertoireTypeTacticalPositions.AccessibleDescription =
                resources.GetString("optRepertoireTypeTacticalPositions.AccessibleDescription");
            this.optRepertoireTypeTacticalPositions.AccessibleName =
                resources.GetString("optRepertoireTypeTacticalPositions.AccessibleName");
            this.optRepertoireTypeTacticalPositions.Anchor =
                ((System.Windows.Forms.AnchorStyles) (resources.GetObject("optRepertoireTypeTacticalPositions.Anchor")));
            this.optRepertoireTypeTacticalPositions.Appearance =
                ((System.Windows.Forms.Appearance) (resources.GetObject("optRepertoireTypeTacticalPositions.Appearance")));
            this.optRepertoireTypeTacticalPositions.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("optRepertoireTypeTacticalPositions.BackgroundImage")));
            this.optRepertoireTypeTacticalPositions.CheckAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("optRepertoireTypeTacticalPositions.CheckAlign")));
            this.optRepertoireTypeTacticalPositions.Dock =
                ((System.Windows.Forms.DockStyle) (resources.GetObject("optRepertoireTypeTacticalPositions.Dock")));
            this.optRepertoireTypeTacticalPositions.Enabled =
                ((bool) (resources.GetObject("optRepertoireTypeTacticalPositions.Enabled")));
            this.optRepertoireTypeTacticalPositions.FlatStyle =
                ((System.Windows.Forms.FlatStyle) (resources.GetObject("optRepertoireTypeTacticalPositions.FlatStyle")));
            this.optRepertoireTypeTacticalPositions.Font =
                ((System.Drawing.Font) (resources.GetObject("optRepertoireTypeTacticalPositions.Font")));
            this.optRepertoireTypeTacticalPositions.Image =
                ((System.Drawing.Image) (resources.GetObject("optRepertoireTypeTacticalPositions.Image")));
            this.optRepertoireTypeTacticalPositions.ImageAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("optRepertoireTypeTacticalPositions.ImageAlign")));
            this.optRepertoireTypeTacticalPositions.ImageIndex =
                ((int) (resources.GetObject("optRepertoireTypeTacticalPositions.ImageIndex")));
            this.optRepertoireTypeTacticalPositions.ImeMode =
                ((System.Windows.Forms.ImeMode) (resources.GetObject("optRepertoireTypeTacticalPositions.ImeMode")));
            this.optRepertoireTypeTacticalPositions.Location =
                ((System.Drawing.Point) (resources.GetObject("optRepertoireTypeTacticalPositions.Location")));
            this.optRepertoireTypeTacticalPositions.Name = "optRepertoireTypeTacticalPositions";
            this.optRepertoireTypeTacticalPositions.RightToLeft =
                ((System.Windows.Forms.RightToLeft) (resources.GetObject("optRepertoireTypeTacticalPositions.RightToLeft")));
            this.optRepertoireTypeTacticalPositions.Size =
                ((System.Drawing.Size) (resources.GetObject("optRepertoireTypeTacticalPositions.Size")));
            this.optRepertoireTypeTacticalPositions.TabIndex =
                ((int) (resources.GetObject("optRepertoireTypeTacticalPositions.TabIndex")));
            this.optRepertoireTypeTacticalPositions.Text = resources.GetString("optRepertoireTypeTacticalPositions.Text");
            this.optRepertoireTypeTacticalPositions.TextAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("optRepertoireTypeTacticalPositions.TextAlign")));
            this.optRepertoireTypeTacticalPositions.Visible =
                ((bool) (resources.GetObject("optRepertoireTypeTacticalPositions.Visible")));
            this.optRepertoireTypeTacticalPositions.CheckedChanged +=
                new System.EventHandler(this.optRepertoireTypeTacticalPositions_CheckedChanged);
            // 
            // optRepertoireTypeOpening
            // 
            this.optRepertoireTypeOpening.AccessibleDescription =
                resources.GetString("optRepertoireTypeOpening.AccessibleDescription");
            this.optRepertoireTypeOpening.AccessibleName = resources.GetString("optRepertoireTypeOpening.AccessibleName");
            this.optRepertoireTypeOpening.Anchor =
                ((System.Windows.Forms.AnchorStyles) (resources.GetObject("optRepertoireTypeOpening.Anchor")));
            this.optRepertoireTypeOpening.Appearance =
                ((System.Windows.Forms.Appearance) (resources.GetObject("optRepertoireTypeOpening.Appearance")));
            this.optRepertoireTypeOpening.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("optRepertoireTypeOpening.BackgroundImage")));
            this.optRepertoireTypeOpening.CheckAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("optRepertoireTypeOpening.CheckAlign")));
            this.optRepertoireTypeOpening.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("optRepertoireTypeOpening.Dock")));
            this.optRepertoireTypeOpening.Enabled = ((bool) (resources.GetObject("optRepertoireTypeOpening.Enabled")));
            this.optRepertoireTypeOpening.FlatStyle =
                ((System.Windows.Forms.FlatStyle) (resources.GetObject("optRepertoireTypeOpening.FlatStyle")));
            this.optRepertoireTypeOpening.Font = ((System.Drawing.Font) (resources.GetObject("optRepertoireTypeOpening.Font")));
            this.optRepertoireTypeOpening.Image = ((System.Drawing.Image) (resources.GetObject("optRepertoireTypeOpening.Image")));
            this.optRepertoireTypeOpening.ImageAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("optRepertoireTypeOpening.ImageAlign")));
            this.optRepertoireTypeOpening.ImageIndex =
                ((int) (resources.GetObject("optRepertoireTypeOpening.ImageIndex")));
            this.optRepertoireTypeOpening.ImeMode =
                ((System.Windows.Forms.ImeMode) (resources.GetObject("optRepertoireTypeOpening.ImeMode")));
            this.optRepertoireTypeOpening.Location =
                ((System.Drawing.Point) (resources.GetObject("optRepertoireTypeOpening.Location")));
            this.optRepertoireTypeOpening.Name = "optRepertoireTypeOpening";
            this.optRepertoireTypeOpening.RightToLeft =
                ((System.Windows.Forms.RightToLeft) (resources.GetObject("optRepertoireTypeOpening.RightToLeft")));
            this.optRepertoireTypeOpening.Size = ((System.Drawing.Size) (resources.GetObject("optRepertoireTypeOpening.Size")));
            this.optRepertoireTypeOpening.TabIndex =
                ((int) (resources.GetObject("optRepertoireTypeOpening.TabIndex")));
            this.optRepertoireTypeOpening.Text = resources.GetString("optRepertoireTypeOpening.Text");
            this.optRepertoireTypeOpening.TextAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("optRepertoireTypeOpening.TextAlign")));
            this.optRepertoireTypeOpening.Visible = ((bool) (resources.GetObject("optRepertoireTypeOpening.Visible")));
            this.optRepertoireTypeOpening.CheckedChanged +=
                new System.EventHandler(this.optRepertoireTypeOpening_CheckedChanged);
            // 
            // wizardPageSelectDifficultLevel
            // 
            this.wizardPageSelectDifficultLevel.AccessibleDescription =
                resources.GetString("wizardPageSelectDifficultLevel.AccessibleDescription");
            this.wizardPageSelectDifficultLevel.AccessibleName = resources.GetString("wizardPageSelectDifficultLevel.AccessibleName");
            this.wizardPageSelectDifficultLevel.Anchor =
                ((System.Windows.Forms.AnchorStyles) (resources.GetObject("wizardPageSelectDifficultLevel.Anchor")));
            this.wizardPageSelectDifficultLevel.AutoScroll =
                ((bool) (resources.GetObject("wizardPageSelectDifficultLevel.AutoScroll")));
            this.wizardPageSelectDifficultLevel.AutoScrollMargin =
                ((System.Drawing.Size) (resources.GetObject("wizardPageSelectDifficultLevel.AutoScrollMargin")));
            this.wizardPageSelectDifficultLevel.AutoScrollMinSize =
                ((System.Drawing.Size) (resources.GetObject("wizardPageSelectDifficultLevel.AutoScrollMinSize")));
            this.wizardPageSelectDifficultLevel.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("wizardPageSelectDifficultLevel.BackgroundImage")));
            this.wizardPageSelectDifficultLevel.Controls.Add(this.lblLevelDescription);
            this.wizardPageSelectDifficultLevel.Controls.Add(this.label4);
            this.wizardPageSelectDifficultLevel.Controls.Add(this.lblSubRepertoireKnowledge);
            this.wizardPageSelectDifficultLevel.Controls.Add(this.trackBarKnowledge);
            this.wizardPageSelectDifficultLevel.Controls.Add(this.label3);
            this.wizardPageSelectDifficultLevel.Description = resources.GetString("wizardPageSelectDifficultLevel.Description");
            this.wizardPageSelectDifficultLevel.Dock =
                ((System.Windows.Forms.DockStyle) (resources.GetObject("wizardPageSelectDifficultLevel.Dock")));
            this.wizardPageSelectDifficultLevel.Enabled = ((bool) (resources.GetObject("wizardPageSelectDifficultLevel.Enabled")));
            this.wizardPageSelectDifficultLevel.Font = ((System.Drawing.Font) (resources.GetObject("wizardPageSelectDifficultLevel.Font")));
            this.wizardPageSelectDifficultLevel.ImeMode =
                ((System.Windows.Forms.ImeMode) (resources.GetObject("wizardPageSelectDifficultLevel.ImeMode")));
            this.wizardPageSelectDifficultLevel.Location =
                ((System.Drawing.Point) (resources.GetObject("wizardPageSelectDifficultLevel.Location")));
            this.wizardPageSelectDifficultLevel.Name = "wizardPageSelectDifficultLevel";
            this.wizardPageSelectDifficultLevel.NextPage = this.finishPage1;
            this.wizardPageSelectDifficultLevel.PreviousPage = this.wizardPageRepertoireType;
            this.wizardPageSelectDifficultLevel.ProceedText =
                resources.GetString("wizardPageSelectDifficultLevel.ProceedText");
            this.wizardPageSelectDifficultLevel.RightToLeft =
                ((System.Windows.Forms.RightToLeft) (resources.GetObject("wizardPageSelectDifficultLevel.RightToLeft")));
            this.wizardPageSelectDifficultLevel.Size = ((System.Drawing.Size) (resources.GetObject("wizardPageSelectDifficultLevel.Size")));
            this.wizardPageSelectDifficultLevel.TabIndex =
                ((int) (resources.GetObject("wizardPageSelectDifficultLevel.TabIndex")));
            this.wizardPageSelectDifficultLevel.Text = resources.GetString("wizardPageSelectDifficultLevel.Text");
            this.wizardPageSelectDifficultLevel.Visible = ((bool) (resources.GetObject("wizardPageSelectDifficultLevel.Visible")));
            this.wizardPageSelectDifficultLevel.BeforeDisplay += new System.EventHandler(this.wizardPage4_BeforeDisplay);
            // 
            // lblLevelDescription
            // 
            this.lblLevelDescription.AccessibleDescription = resources.GetString("lblLevelDescription.AccessibleDescription");
            this.lblLevelDescription.AccessibleName = resources.GetString("lblLevelDescription.AccessibleName");
            this.lblLevelDescription.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblLevelDescription.Anchor")));
            this.lblLevelDescription.AutoSize = ((bool) (resources.GetObject("lblLevelDescription.AutoSize")));
            this.lblLevelDescription.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblLevelDescription.Dock")));
            this.lblLevelDescription.Enabled = ((bool) (resources.GetObject("lblLevelDescription.Enabled")));
            this.lblLevelDescription.Font = ((System.Drawing.Font) (resources.GetObject("lblLevelDescription.Font")));
            this.lblLevelDescription.Image = ((System.Drawing.Image) (resources.GetObject("lblLevelDescription.Image")));
            this.lblLevelDescription.ImageAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("lblLevelDescription.ImageAlign")));
            this.lblLevelDescription.ImageIndex = ((int) (resources.GetObject("lblLevelDescription.ImageIndex")));
            this.lblLevelDescription.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblLevelDescription.ImeMode")));
            this.lblLevelDescription.Location = ((System.Drawing.Point) (resources.GetObject("lblLevelDescription.Location")));
            this.lblLevelDescription.Name = "lblLevelDescription";
            this.lblLevelDescription.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblLevelDescription.RightToLeft")));
            this.lblLevelDescription.Size = ((System.Drawing.Size) (resources.GetObject("lblLevelDescription.Size")));
            this.lblLevelDescription.TabIndex = ((int) (resources.GetObject("lblLevelDescription.TabIndex")));
            this.lblLevelDescription.Text = resources.GetString("lblLevelDescription.Text");
            this.lblLevelDescription.TextAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("lblLevelDescription.TextAlign")));
            this.lblLevelDescription.Visible = ((bool) (resources.GetObject("lblLevelDescription.Visible")));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
            this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("label4.Anchor")));
            this.label4.AutoSize = ((bool) (resources.GetObject("label4.AutoSize")));
            this.label4.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("label4.Dock")));
            this.label4.Enabled = ((bool) (resources.GetObject("label4.Enabled")));
            this.label4.Font = ((System.Drawing.Font) (resources.GetObject("label4.Font")));
            this.label4.Image = ((System.Drawing.Image) (resources.GetObject("label4.Image")));
            this.label4.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("label4.ImageAlign")));
            this.label4.ImageIndex = ((int) (resources.GetObject("label4.ImageIndex")));
            this.label4.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("label4.ImeMode")));
            this.label4.Location = ((System.Drawing.Point) (resources.GetObject("label4.Location")));
            this.label4.Name = "label4";
            this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("label4.RightToLeft")));
            this.label4.Size = ((System.Drawing.Size) (resources.GetObject("label4.Size")));
            this.label4.TabIndex = ((int) (resources.GetObject("label4.TabIndex")));
            this.label4.Text = resources.GetString("label4.Text");
            this.label4.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("label4.TextAlign")));
            this.label4.Visible = ((bool) (resources.GetObject("label4.Visible")));
            // 
            // lblSubRepertoireKnowledge
            // 
            this.lblSubRepertoireKnowledge.AccessibleDescription =
                resources.GetString("lblSubRepertoireKnowledge.AccessibleDescription");
            this.lblSubRepertoireKnowledge.AccessibleName = resources.GetString("lblSubRepertoireKnowledge.AccessibleName");
            this.lblSubRepertoireKnowledge.Anchor =
                ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblSubRepertoireKnowledge.Anchor")));
            this.lblSubRepertoireKnowledge.AutoSize = ((bool) (resources.GetObject("lblSubRepertoireKnowledge.AutoSize")));
            this.lblSubRepertoireKnowledge.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblSubRepertoireKnowledge.Dock")));
            this.lblSubRepertoireKnowledge.Enabled = ((bool) (resources.GetObject("lblSubRepertoireKnowledge.Enabled")));
            this.lblSubRepertoireKnowledge.Font = ((System.Drawing.Font) (resources.GetObject("lblSubRepertoireKnowledge.Font")));
            this.lblSubRepertoireKnowledge.Image = ((System.Drawing.Image) (resources.GetObject("lblSubRepertoireKnowledge.Image")));
            this.lblSubRepertoireKnowledge.ImageAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("lblSubRepertoireKnowledge.ImageAlign")));
            this.lblSubRepertoireKnowledge.ImageIndex =
                ((int) (resources.GetObject("lblSubRepertoireKnowledge.ImageIndex")));
            this.lblSubRepertoireKnowledge.ImeMode =
                ((System.Windows.Forms.ImeMode) (resources.GetObject("lblSubRepertoireKnowledge.ImeMode")));
            this.lblSubRepertoireKnowledge.Location =
                ((System.Drawing.Point) (resources.GetObject("lblSubRepertoireKnowledge.Location")));
            this.lblSubRepertoireKnowledge.Name = "lblSubRepertoireKnowledge";
            this.lblSubRepertoireKnowledge.RightToLeft =
                ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblSubRepertoireKnowledge.RightToLeft")));
            this.lblSubRepertoireKnowledge.Size = ((System.Drawing.Size) (resources.GetObject("lblSubRepertoireKnowledge.Size")));
            this.lblSubRepertoireKnowledge.TabIndex =
                ((int) (resources.GetObject("lblSubRepertoireKnowledge.TabIndex")));
            this.lblSubRepertoireKnowledge.Text = resources.GetString("lblSubRepertoireKnowledge.Text");
            this.lblSubRepertoireKnowledge.TextAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("lblSubRepertoireKnowledge.TextAlign")));
            this.lblSubRepertoireKnowledge.Visible = ((bool) (resources.GetObject("lblSubRepertoireKnowledge.Visible")));
            // 
            // trackBarKnowledge
            // 
            this.trackBarKnowledge.AccessibleDescription = resources.GetString("trackBarKnowledge.AccessibleDescription");
            this.trackBarKnowledge.AccessibleName = resources.GetString("trackBarKnowledge.AccessibleName");
            this.trackBarKnowledge.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("trackBarKnowledge.Anchor")));
            this.trackBarKnowledge.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("trackBarKnowledge.BackgroundImage")));
            this.trackBarKnowledge.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("trackBarKnowledge.Dock")));
            this.trackBarKnowledge.Enabled = ((bool) (resources.GetObject("trackBarKnowledge.Enabled")));
            this.trackBarKnowledge.Font = ((System.Drawing.Font) (resources.GetObject("trackBarKnowledge.Font")));
            this.trackBarKnowledge.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("trackBarKnowledge.ImeMode")));
            this.trackBarKnowledge.Location = ((System.Drawing.Point) (resources.GetObject("trackBarKnowledge.Location")));
            this.trackBarKnowledge.Maximum = 100;
            this.trackBarKnowledge.Name = "trackBarKnowledge";
            this.trackBarKnowledge.Orientation =
                ((System.Windows.Forms.Orientation) (resources.GetObject("trackBarKnowledge.Orientation")));
            this.trackBarKnowledge.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("trackBarKnowledge.RightToLeft")));
            this.trackBarKnowledge.Size = ((System.Drawing.Size) (resources.GetObject("trackBarKnowledge.Size")));
            this.trackBarKnowledge.TabIndex = ((int) (resources.GetObject("trackBarKnowledge.TabIndex")));
            this.trackBarKnowledge.Text = resources.GetString("trackBarKnowledge.Text");
            this.trackBarKnowledge.Visible = ((bool) (resources.GetObject("trackBarKnowledge.Visible")));
            this.trackBarKnowledge.Scroll += new System.EventHandler(this.trackBarKnowledge_Scroll);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
            this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("label3.Anchor")));
            this.label3.AutoSize = ((bool) (resources.GetObject("label3.AutoSize")));
            this.label3.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("label3.Dock")));
            this.label3.Enabled = ((bool) (resources.GetObject("label3.Enabled")));
            this.label3.Font = ((System.Drawing.Font) (resources.GetObject("label3.Font")));
            this.label3.Image = ((System.Drawing.Image) (resources.GetObject("label3.Image")));
            this.label3.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("label3.ImageAlign")));
            this.label3.ImageIndex = ((int) (resources.GetObject("label3.ImageIndex")));
            this.label3.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("label3.ImeMode")));
            this.label3.Location = ((System.Drawing.Point) (resources.GetObject("label3.Location")));
            this.label3.Name = "label3";
            this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("label3.RightToLeft")));
            this.label3.Size = ((System.Drawing.Size) (resources.GetObject("label3.Size")));
            this.label3.TabIndex = ((int) (resources.GetObject("label3.TabIndex")));
            this.label3.Text = resources.GetString("label3.Text");
            this.label3.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("label3.TextAlign")));
            this.label3.Visible = ((bool) (resources.GetObject("label3.Visible")));
            // 
            // finishPage1
            // 
            this.finishPage1.AccessibleDescription = resources.GetString("finishPage1.AccessibleDescription");
            this.finishPage1.AccessibleName = resources.GetString("finishPage1.AccessibleName");
            this.finishPage1.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("finishPage1.Anchor")));
            this.finishPage1.AutoScroll = ((bool) (resources.GetObject("finishPage1.AutoScroll")));
            this.finishPage1.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("finishPage1.AutoScrollMargin")));
            this.finishPage1.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("finishPage1.AutoScrollMinSize")));
            this.finishPage1.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("finishPage1.BackgroundImage")));
            this.finishPage1.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("finishPage1.Dock")));
            this.finishPage1.Enabled = ((bool) (resources.GetObject("finishPage1.Enabled")));
            this.finishPage1.FinishText = resources.GetString("finishPage1.FinishText");
            this.finishPage1.Font = ((System.Drawing.Font) (resources.GetObject("finishPage1.Font")));
            this.finishPage1.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("finishPage1.ImeMode")));
            this.finishPage1.Location = ((System.Drawing.Point) (resources.GetObject("finishPage1.Location")));
            this.finishPage1.Name = "finishPage1";
            this.finishPage1.PreviousPage = this.wizardPageSelectDifficultLevel;
            this.finishPage1.ProceedText = resources.GetString("finishPage1.ProceedText");
            this.finishPage1.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("finishPage1.RightToLeft")));
            this.finishPage1.Size = ((System.Drawing.Size) (resources.GetObject("finishPage1.Size")));
            this.finishPage1.TabIndex = ((int) (resources.GetObject("finishPage1.TabIndex")));
            this.finishPage1.Text = resources.GetString("finishPage1.Text");
            this.finishPage1.Visible = ((bool) (resources.GetObject("finishPage1.Visible")));
            this.finishPage1.BeforeDisplay += new System.EventHandler(this.finishPage1_BeforeDisplay);
            // 
            // introductionPage1
            // 
            this.introductionPage1.AccessibleDescription = resources.GetString("introductionPage1.AccessibleDescription");
            this.introductionPage1.AccessibleName = resources.GetString("introductionPage1.AccessibleName");
            this.introductionPage1.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("introductionPage1.Anchor")));
            this.introductionPage1.AutoScroll = ((bool) (resources.GetObject("introductionPage1.AutoScroll")));
            this.introductionPage1.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("introductionPage1.AutoScrollMargin")));
            this.introductionPage1.AutoScrollMinSize =
                ((System.Drawing.Size) (resources.GetObject("introductionPage1.AutoScrollMinSize")));
            this.introductionPage1.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("introductionPage1.BackgroundImage")));
            this.introductionPage1.Controls.Add(this.chkShowWizardAlways);
            this.introductionPage1.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("introductionPage1.Dock")));
            this.introductionPage1.Enabled = ((bool) (resources.GetObject("introductionPage1.Enabled")));
            this.introductionPage1.Font = ((System.Drawing.Font) (resources.GetObject("introductionPage1.Font")));
            this.introductionPage1.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("introductionPage1.ImeMode")));
            this.introductionPage1.IntroductionText = resources.GetString("introductionPage1.IntroductionText");
            this.introductionPage1.Location = ((System.Drawing.Point) (resources.GetObject("introductionPage1.Location")));
            this.introductionPage1.Name = "introductionPage1";
            this.introductionPage1.NextPage = this.wizardPageSelectRepertoire;
            this.introductionPage1.ProceedText = resources.GetString("introductionPage1.ProceedText");
            this.introductionPage1.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("introductionPage1.RightToLeft")));
            this.introductionPage1.Size = ((System.Drawing.Size) (resources.GetObject("introductionPage1.Size")));
            this.introductionPage1.TabIndex = ((int) (resources.GetObject("introductionPage1.TabIndex")));
            this.introductionPage1.Text = resources.GetString("introductionPage1.Text");
            this.introductionPage1.Visible = ((bool) (resources.GetObject("introductionPage1.Visible")));
            // 
            // chkShowWizardAlways
            // 
            this.chkShowWizardAlways.AccessibleDescription =
                resources.GetString("chkShowWizardAlways.AccessibleDescription");
            this.chkShowWizardAlways.AccessibleName = resources.GetString("chkShowWizardAlways.AccessibleName");
            this.chkShowWizardAlways.Anchor =
                ((System.Windows.Forms.AnchorStyles) (resources.GetObject("chkShowWizardAlways.Anchor")));
            this.chkShowWizardAlways.Appearance =
                ((System.Windows.Forms.Appearance) (resources.GetObject("chkShowWizardAlways.Appearance")));
            this.chkShowWizardAlways.BackgroundImage =
                ((System.Drawing.Image) (resources.GetObject("chkShowWizardAlways.BackgroundImage")));
            this.chkShowWizardAlways.CheckAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("chkShowWizardAlways.CheckAlign")));
            this.chkShowWizardAlways.Checked = true;
            this.chkShowWizardAlways.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowWizardAlways.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("chkShowWizardAlways.Dock")));
            this.chkShowWizardAlways.Enabled = ((bool) (resources.GetObject("chkShowWizardAlways.Enabled")));
            this.chkShowWizardAlways.FlatStyle =
                ((System.Windows.Forms.FlatStyle) (resources.GetObject("chkShowWizardAlways.FlatStyle")));
            this.chkShowWizardAlways.Font = ((System.Drawing.Font) (resources.GetObject("chkShowWizardAlways.Font")));
            this.chkShowWizardAlways.Image = ((System.Drawing.Image) (resources.GetObject("chkShowWizardAlways.Image")));
            this.chkShowWizardAlways.ImageAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("chkShowWizardAlways.ImageAlign")));
            this.chkShowWizardAlways.ImageIndex = ((int) (resources.GetObject("chkShowWizardAlways.ImageIndex")));
            this.chkShowWizardAlways.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("chkShowWizardAlways.ImeMode")));
            this.chkShowWizardAlways.Location = ((System.Drawing.Point) (resources.GetObject("chkShowWizardAlways.Location")));
            this.chkShowWizardAlways.Name = "chkShowWizardAlways";
            this.chkShowWizardAlways.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("chkShowWizardAlways.RightToLeft")));
            this.chkShowWizardAlways.Size = ((System.Drawing.Size) (resources.GetObject("chkShowWizardAlways.Size")));
            this.chkShowWizardAlways.TabIndex = ((int) (resources.GetObject("chkShowWizardAlways.TabIndex")));
            this.chkShowWizardAlways.Text = resources.GetString("chkShowWizardAlways.Text");
            this.chkShowWizardAlways.TextAlign =
                ((System.Drawing.ContentAlignment) (resources.GetObject("chkShowWizardAlways.TextAlign")));
            this.chkShowWizardAlways.Visible = ((bool) (resources.GetObject("chkShowWizardAlways.Visible")));
            // 
            // lblLevel
            // 
            this.lblLevel.AccessibleDescription = resources.GetString("lblLevel.AccessibleDescription");
            this.lblLevel.AccessibleName = resources.GetString("lblLevel.AccessibleName");
            this.lblLevel.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("lblLevel.Anchor")));
            this.lblLevel.AutoSize = ((bool) (resources.GetObject("lblLevel.AutoSize")));
            this.lblLevel.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("lblLevel.Dock")));
            this.lblLevel.Enabled = ((bool) (resources.GetObject("lblLevel.Enabled")));
            this.lblLevel.Font = ((System.Drawing.Font) (resources.GetObject("lblLevel.Font")));
            this.lblLevel.Image = ((System.Drawing.Image) (resources.GetObject("lblLevel.Image")));
            this.lblLevel.ImageAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblLevel.ImageAlign")));
            this.lblLevel.ImageIndex = ((int) (resources.GetObject("lblLevel.ImageIndex")));
            this.lblLevel.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("lblLevel.ImeMode")));
            this.lblLevel.Location = ((System.Drawing.Point) (resources.GetObject("lblLevel.Location")));
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("lblLevel.RightToLeft")));
            this.lblLevel.Size = ((System.Drawing.Size) (resources.GetObject("lblLevel.Size")));
            this.lblLevel.TabIndex = ((int) (resources.GetObject("lblLevel.TabIndex")));
            this.lblLevel.Text = resources.GetString("lblLevel.Text");
            this.lblLevel.TextAlign = ((System.Drawing.ContentAlignment) (resources.GetObject("lblLevel.TextAlign")));
            this.lblLevel.Visible = ((bool) (resources.GetObject("lblLevel.Visible")));
            // 
            // wizardPage1
            // 
            this.wizardPage1.AccessibleDescription = resources.GetString("wizardPage1.AccessibleDescription");
            this.wizardPage1.AccessibleName = resources.GetString("wizardPage1.AccessibleName");
            this.wizardPage1.Anchor = ((System.Windows.Forms.AnchorStyles) (resources.GetObject("wizardPage1.Anchor")));
            this.wizardPage1.AutoScroll = ((bool) (resources.GetObject("wizardPage1.AutoScroll")));
            this.wizardPage1.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("wizardPage1.AutoScrollMargin")));
            this.wizardPage1.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("wizardPage1.AutoScrollMinSize")));
            this.wizardPage1.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("wizardPage1.BackgroundImage")));
            this.wizardPage1.Description = resources.GetString("wizardPage1.Description");
            this.wizardPage1.Dock = ((System.Windows.Forms.DockStyle) (resources.GetObject("wizardPage1.Dock")));
            this.wizardPage1.Enabled = ((bool) (resources.GetObject("wizardPage1.Enabled")));
            this.wizardPage1.Font = ((System.Drawing.Font) (resources.GetObject("wizardPage1.Font")));
            this.wizardPage1.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("wizardPage1.ImeMode")));
            this.wizardPage1.Location = ((System.Drawing.Point) (resources.GetObject("wizardPage1.Location")));
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.ProceedText = resources.GetString("wizardPage1.ProceedText");
            this.wizardPage1.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("wizardPage1.RightToLeft")));
            this.wizardPage1.Size = ((System.Drawing.Size) (resources.GetObject("wizardPage1.Size")));
            this.wizardPage1.TabIndex = ((int) (resources.GetObject("wizardPage1.TabIndex")));
            this.wizardPage1.Text = resources.GetString("wizardPage1.Text");
            this.wizardPage1.Visible = ((bool) (resources.GetObject("wizardPage1.Visible")));
            // 
            // TrainingWizard
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool) (resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size) (resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size) (resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.wizard1);
            this.Enabled = ((bool) (resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font) (resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode) (resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point) (resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size) (resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size) (resources.GetObject("$this.MinimumSize")));
            this.Name = "TrainingWizard";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft) (resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition) (resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.wizard1.ResumeLayout(false);
            this.wizardPageSelectRepertoire.ResumeLayout(false);
            this.wizardPageRepertoireType.ResumeLayout(false);
            this.wizardPageSelectDifficultLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.trackBarKnowledge)).EndInit();
            this.introductionPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Reads the live checkbox, so the value reflects what the user left on the introduction
        /// page, whether or not the wizard was cancelled.
        /// </summary>
        public bool ShowAlways
        {
            get { return chkShowWizardAlways.Checked; }
        }

        /// <summary>
        /// True after the user cancelled the wizard; callers check it before trusting the options
        /// returned by GetOptions.
        /// </summary>
        public bool Abort
        {
            get { return _bAbort; }
        }

        private void wizard1_ValidatePage(object sender, WizardControl.WizardPageValidateEventArgs e)
        {

        }

        private void wizard1_BeforePageDisplayed(object sender, WizardControl.WizardPageDisplayedEventArgs e)
        {
        }

        /// <summary>
        /// The select page starts with AllowMoveNext false in the designer, so Next stays disabled
        /// until the first selection change; any change, including one to no item, enables it
        /// before the board and slider are refreshed.
        /// </summary>
        private void cboSubRepertoire_SelectedIndexChanged(object sender, EventArgs e)
        {
            wizardPageSelectRepertoire.AllowMoveNext = true;
            UpdateChessboard();
        }

        /// <summary>
        /// Syncs the preview board, knowledge slider, level text, type radios and page order with
        /// the repertoire currently chosen in the combo box; when no repertoire matches, it resets
        /// the slider and keeps the full page sequence.
        /// </summary>
        private void UpdateChessboard()
        {
            // The combo's ValueMember is GUID, so SelectedValue is converted to a Guid for the
            // lookup; a null result sends control to the reset branch below.
            TrainingRepertoire oTrainingRepertoire =
                coTrainingRepertoireManager.GetTrainingRepertoire(
                    TypConvert.ConvertToGuid(cboSubRepertoire.SelectedValue));
            if (oTrainingRepertoire != null)
            {
                // The chosen repertoire is stored in the options only when the lookup succeeds;
                // otherwise the previously stored GUID is left as it was.
                iTrainingOptions.TrainingRepertoire = TypConvert.ConvertToGuid(cboSubRepertoire.SelectedValue);
                // An empty saved position means the repertoire has not been trained from a
                // specific point yet, so the board falls back to the standard start position.
                if (oTrainingRepertoire.LastFENnotation != string.Empty)
                {
                    coChessBoard.ChessBoardGui.FenNotation = oTrainingRepertoire.LastFENnotation;
                }
                else
                {
                    coChessBoard.ChessBoardGui.FenNotation = ChessPositionTrainer.components.Consts.FEN_START_POSITION;
                }

                int iKnowledge;
                int iHighestKnowledge;

                // Returns the highest reachable score and the current score for the repertoire's
                // colour; note the out parameters come highest first, then current.
                oTrainingRepertoire.GetPositionManager().GetTrainingScore(oTrainingRepertoire.RepertoirColor, out iHighestKnowledge,
                    out iKnowledge);

                // Converts the score to a percentage for the 0 to 100 slider, e.g. 30 of 120 gives
                // 3000 / 120 = 25, the Intermediate band; integer division truncates, and a zero
                // maximum skips the division and sets 0.
                if (iHighestKnowledge > 0)
                {
                    trackBarKnowledge.Value = (iKnowledge*100)/iHighestKnowledge;
                }
                else
                {
                    trackBarKnowledge.Value = 0;
                }

                // Setting Value in code does not raise the slider's Scroll event, so the level
                // labels are refreshed explicitly.
                UpdateDifficultLevel();
                // Whether the repertoire has named positions decides if the type page is offered
                // at all.
                Position[] oPositions = oTrainingRepertoire.GetPositionManager().GetPositionWithName();
                if (oPositions != null && oPositions.Length > 0)
                {
                    // Restores the path through the type page, which an earlier selection may have
                    // bypassed; NextPage and PreviousPage change together so Back from the level
                    // page mirrors the forward path.
                    wizardPageSelectRepertoire.NextPage = wizardPageRepertoireType;
                    wizardPageSelectDifficultLevel.PreviousPage = wizardPageRepertoireType;

                    // Setting Checked raises CheckedChanged, which writes the same type back into
                    // the options and enables Next on the type page; if the stored type is neither
                    // value, no radio changes.
                    if (iTrainingOptions.WizardRepertoireType == enmRepertoireType.Opening)
                    {
                        optRepertoireTypeOpening.Checked = true;
                    }
                    if (iTrainingOptions.WizardRepertoireType == enmRepertoireType.Tactics)
                    {
                        optRepertoireTypeTacticalPositions.Checked = true;
                    }
                }
                else
                {
                    // Without named positions only opening training applies; checking the radio
                    // records Opening in the options through its handler, and the two links below
                    // then route around the type page in both directions.
                    optRepertoireTypeOpening.Checked = true;
                    wizardPageSelectRepertoire.NextPage = wizardPageSelectDifficultLevel;
                    wizardPageSelectDifficultLevel.PreviousPage = wizardPageSelectRepertoire;
                }
            }
            else
            {
                // No matching repertoire: the slider drops to 0, which UpdateDifficultLevel below
                // shows as the FirstTime level, and the type page is put back into the sequence.
                trackBarKnowledge.Value = 0;
                wizardPageSelectRepertoire.NextPage = wizardPageRepertoireType;
                wizardPageSelectDifficultLevel.PreviousPage = wizardPageRepertoireType;

                if (iTrainingOptions.WizardRepertoireType == enmRepertoireType.Opening)
                {
                    optRepertoireTypeOpening.Checked = true;
                }
                if (iTrainingOptions.WizardRepertoireType == enmRepertoireType.Tactics)
                {
                    optRepertoireTypeTacticalPositions.Checked = true;
                }
                UpdateDifficultLevel();
            }
        }

        /// <summary>
        /// Must be called after construction and before the form is shown; it fills the controls
        /// from the stored options, and selecting a repertoire here already triggers the first
        /// UpdateChessboard.
        /// </summary>
        public void SetOptions(ITrainingOptions trainingOptions, TrainingRepertoireManager oTrainingRepertoireManager, Ini boIni)
        {
            // Both fields are assigned before the data source is bound, because binding can raise
            // SelectedIndexChanged and the handler needs them.
            iTrainingOptions = trainingOptions;
            coTrainingRepertoireManager = oTrainingRepertoireManager;
            chkShowWizardAlways.Checked = iTrainingOptions.ShowWizardAlways;


            // The board is disabled so the user cannot move pieces, and is coloured from the
            // application's ini settings.
            coChessBoard.Refresh();
            coChessBoard.Enabled = false;
            coChessBoard.ChessBoardGui.ColorBoarder(boIni.BoardBorderColor);
            coChessBoard.ChessBoardGui.ColorSquares(boIni.ChessboardWhiteSquareColor,
                boIni.ChessBoardBlackSquareColor);


            // Binding a non-empty list can select its first item and raise SelectedIndexChanged,
            // which runs UpdateChessboard before the stored selection is restored below.
            cboSubRepertoire.DataSource = coTrainingRepertoireManager.GetAllTrainingRepertoires();
            cboSubRepertoire.DisplayMember = "Name";
            // ValueMember GUID is what SelectedValue returns and what UpdateChessboard converts
            // back to a Guid.
            cboSubRepertoire.ValueMember = "GUID";

            // An empty GUID means no repertoire was stored, so the current binding selection is
            // kept as it is.
            if (iTrainingOptions.TrainingRepertoire != Guid.Empty)
            {
                // If no bound item carries this GUID, SelectedValue reads back as null, which the
                // checks below handle.
                cboSubRepertoire.SelectedValue = iTrainingOptions.TrainingRepertoire;

                // Stored repertoire not in the list: fall back to the first item and rely on the
                // SelectedIndexChanged handler to refresh the board.
                if (cboSubRepertoire.SelectedValue == null && cboSubRepertoire.Items.Count > 0)
                {
                    cboSubRepertoire.SelectedIndex = 0;
                }
                else if (cboSubRepertoire.SelectedValue == null)
                {
                    // Empty list: select nothing; the board is not refreshed explicitly on this
                    // path.
                    cboSubRepertoire.SelectedIndex = -1;
                }
                else
                {
                    // The stored repertoire was found, so the board, slider and page order are
                    // refreshed for it directly.
                    UpdateChessboard();
                }
            }
            else
            {
                // No stored repertoire: refresh for whatever item binding selected, or take the
                // not-found branch when the list is empty.
                UpdateChessboard();
            }
        }

        /// <summary>
        /// Subscribed to the level page's BeforeDisplay and does nothing; that page's labels are
        /// kept current by UpdateChessboard and the slider's Scroll handler.
        /// </summary>
        private void wizardPage4_BeforeDisplay(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Chooses the settings table by the opening radio; the tactics table is used whenever that
        /// radio is unchecked, including when neither radio is checked.
        /// </summary>
        private void Finish()
        {
            if (optRepertoireTypeOpening.Checked)
                SetTrainingSettingsForOpening();
            else
                SetTrainingSettingsForTacticalPositions();
        }

        /// <summary>
        /// Each radio change fires this handler and its twin; both recompute from the state of both
        /// radios, so the final AllowMoveNext and stored type are correct whichever handler runs
        /// last.
        /// </summary>
        private void optRepertoireTypeOpening_CheckedChanged(object sender, EventArgs e)
        {
            wizardPageRepertoireType.AllowMoveNext = optRepertoireTypeOpening.Checked ||
                                                     optRepertoireTypeTacticalPositions.Checked;
            if(optRepertoireTypeOpening.Checked)
                iTrainingOptions.WizardRepertoireType = enmRepertoireType.Opening;
            if (optRepertoireTypeTacticalPositions.Checked)
                iTrainingOptions.WizardRepertoireType = enmRepertoireType.Tactics;

        }

        private void wizardPageRepertoireType_BeforeDisplay(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Scroll fires only for user moves, so changes made in code call UpdateDifficultLevel
        /// themselves.
        /// </summary>
        private void trackBarKnowledge_Scroll(object sender, EventArgs e)
        {
            UpdateDifficultLevel();
        }

        /// <summary>
        /// Shows the slider value and its level name in bands of ten, e.g. 25 is Intermediate and
        /// 99 is TopGM; Nightmare is reached only at exactly 100, the slider's maximum.
        /// </summary>
        public void UpdateDifficultLevel()
        {
            lblSubRepertoireKnowledge.Text = trackBarKnowledge.Value.ToString();
            if (trackBarKnowledge.Value < 10)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelFirstTime");
            }
            else if (trackBarKnowledge.Value < 20)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelRookie");
            }
            else if (trackBarKnowledge.Value < 30)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelIntermediate");
            }
            else if (trackBarKnowledge.Value < 40)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelTopAmateur");
            }
            else if (trackBarKnowledge.Value < 50)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelClubPlayer");
            }
            else if (trackBarKnowledge.Value < 60)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelTopClubPlayer");
            }
            else if (trackBarKnowledge.Value < 70)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelFM");
            }
            else if (trackBarKnowledge.Value < 80)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelIM");
            }
            else if (trackBarKnowledge.Value < 90)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelGM");
            }
            else if (trackBarKnowledge.Value < 100)
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelTopGM");
            }
            else
            {
                lblLevelDescription.Text = GetLocalization("Label.TrainingLevelNightmare");
            }
        }

        /// <summary>
        /// Builds a new ResourceManager on every call for the strings resource in the assembly
        /// containing ChessPositionTrainerConsole and looks the key up for the current UI culture;
        /// a missing key yields null.
        /// </summary>
        private string GetLocalization(string key)
        {
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
            return rm.GetString(key);

        }

        /// <summary>
        /// The only place that sets the abort flag after construction; nothing in the options is
        /// rolled back, because Finish may already have written them.
        /// </summary>
        private void wizard1_Cancel(object sender, EventArgs e)
        {
            _bAbort = true;
        }

        /// <summary>
        /// Runs each time the finish page is about to appear, so going back, moving the slider and
        /// coming forward again rewrites both the options and the finish text.
        /// </summary>
        private void finishPage1_BeforeDisplay(object sender, EventArgs e)
        {
            this.Finish();
        }

        private void wizardPageSelectRepertoire_BeforeDisplay(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the same instance passed to SetOptions, changed in place by the wizard; it is
        /// null if SetOptions was never called.
        /// </summary>
        public ITrainingOptions GetOptions()
        {
            return this.iTrainingOptions;
        }

        /// <summary>
        /// Writes the opening drill settings for the slider's band of ten and sets the finish page
        /// text to an intro line followed by that level's description.
        /// </summary>
        private void SetTrainingSettingsForOpening()
        {
            // Defaults shared by every band; some bands below override the show-correct-move
            // limit.
            iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 2;
            iTrainingOptions.MaxNumberOfWrongMovesForHighlightPiece = 1;
            iTrainingOptions.MaxNumberOfWrongMovesForShowPositionComment = 1;
            iTrainingOptions.HighlightCorrectPiece = true;

            // Hidden pieces, hidden area and drag hiding are reset first so a harder level chosen
            // on an earlier pass does not carry over to an easier one.
            iTrainingOptions.DemoMovesPerMinute = 60;
            iTrainingOptions.HideDragging = false;
            iTrainingOptions.HidePieces = Cafechess.General.Chess.Pieces.NoPieces;
            iTrainingOptions.HideArea = Cafechess.General.Chess.CompassHeading.None;

            // Bands follow UpdateDifficultLevel exactly, so the description on the finish page
            // matches the level label the user saw.
            if (trackBarKnowledge.Value < 10)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;
                iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.CPTAndThenUserPlaysLine;
                // The number of moves is set only in the bands below 40, where the whole line is
                // not played; higher bands leave the previous value in the options.
                iTrainingOptions.PlayNumberOfMoves = 6;
                iTrainingOptions.PlayWholeLine = false;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 1;
                iTrainingOptions.NumberOfCorrectRuns = 2;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 5;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 2;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
                    GetLocalization("Label.TrainingLevelFirstTimeDescription");
            }
            else if (trackBarKnowledge.Value < 20)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;
                iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.CPTAndThenUserPlaysLine;
                iTrainingOptions.PlayNumberOfMoves = 8;
                iTrainingOptions.PlayWholeLine = false;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 1;
                iTrainingOptions.NumberOfCorrectRuns = 2;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 5;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 2;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
                    GetLocalization("Label.TrainingLevelRookieDescription");
            }
            else if (trackBarKnowledge.Value < 30)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.CPTAndThenUserPlaysLine;
                iTrainingOptions.PlayNumberOfMoves = 10;
                iTrainingOptions.PlayWholeLine = false;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 1;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 4;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 2;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
                    GetLocalization("Label.TrainingLevelIntermediateDescription");
            }
            else if (trackBarKnowledge.Value < 40)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayNumberOfMoves = 12;
                iTrainingOptions.PlayWholeLine = false;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 1;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 3;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 2;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
                    GetLocalization("Label.TrainingLevelTopAmateurDescription");
            }

            else if (trackBarKnowledge.Value < 50)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;
                iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 2;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 2;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 1;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelClubPlayerDescription");
            }
            else if (trackBarKnowledge.Value < 60)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 3;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 2;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 1;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelTopClubPlayerDescription");
            }
            else if (trackBarKnowledge.Value < 70)
            {
                // From this band up the show-correct-move limit drops from the shared default of 2
                // to 1, and a wrong move restarts from the start position in this band and the
                // next.
                iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 5;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = true;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 1;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 1;
                iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 1;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelFMDescription");
            }
            else if (trackBarKnowledge.Value < 80)
            {
                iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                // The timer starts in this band; SecondsForEachMove is written only where the
                // timer is active and shrinks per band from 10 to 5, 3 and 2 seconds.
                iTrainingOptions.ActivateTimer = true;
                iTrainingOptions.SecondsForEachMove = 10;
                iTrainingOptions.WrongMovePenalty = 5;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = true;
                // Both wrong-move allowances reach 0 from this band up; only the Nightmare band
                // sets the per-position allowance back to 1.
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 1;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelIMDescription");
            }
            else if (trackBarKnowledge.Value < 90)
            {
                iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
                // From 80 on the query switches to a random sequence; from 90 on the selection
                // also becomes any position instead of always from the start.
                iTrainingOptions.QueryType = enmTrainingQueryType.RandomSequence;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = true;
                iTrainingOptions.SecondsForEachMove = 5;
                iTrainingOptions.WrongMovePenalty = 8;
                iTrainingOptions.NumberOfCorrectRuns = 0;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 1;
                iTrainingOptions.HideDragging = false;
                // Flag values are combined with a bitwise OR, hiding both the north and south
                // areas of the board.
                iTrainingOptions.HideArea = Cafechess.General.Chess.CompassHeading.North |
                                            Cafechess.General.Chess.CompassHeading.South;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelGMDescription");
            }
            else if (trackBarKnowledge.Value < 100)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.RandomSequence;
                iTrainingOptions.SelectionType = enmTrainingSelectionType.AnyPosition;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = true;
                iTrainingOptions.SecondsForEachMove = 3;
                iTrainingOptions.WrongMovePenalty = 10;
                iTrainingOptions.NumberOfCorrectRuns = 0;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 1;
                iTrainingOptions.HideDragging = false;
                // Queens, knights and bishops of both colours are hidden; the Nightmare band adds
                // both kings.
                iTrainingOptions.HidePieces = Cafechess.General.Chess.Pieces.QueenWhite |
                                              Cafechess.General.Chess.Pieces.QueenBlack |
                                              Cafechess.General.Chess.Pieces.KnightWhite |
                                              Cafechess.General.Chess.Pieces.KnightBlack |
                                              Cafechess.General.Chess.Pieces.BishopWhite |
                                              Cafechess.General.Chess.Pieces.BishopBlack;

                iTrainingOptions.HideArea = Cafechess.General.Chess.CompassHeading.North |
                                            Cafechess.General.Chess.CompassHeading.South;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelTopGMDescription");
            }
            else
            {
                // Reached only when the slider is exactly 100; the hidden area stays at the None
                // set above, and this band does not override the show-correct-move limit, which
                // keeps the shared default of 2.
                iTrainingOptions.QueryType = enmTrainingQueryType.RandomSequence;
                iTrainingOptions.SelectionType = enmTrainingSelectionType.AnyPosition;
                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = true;
                iTrainingOptions.SecondsForEachMove = 2;
                iTrainingOptions.WrongMovePenalty = 10;
                iTrainingOptions.NumberOfCorrectRuns = 0;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 1;

                // Dragging is hidden only in this band.
                iTrainingOptions.HideDragging = true;
                iTrainingOptions.HidePieces = Cafechess.General.Chess.Pieces.KingBlack |
                                              Cafechess.General.Chess.Pieces.KingWhite |
                                              Cafechess.General.Chess.Pieces.QueenWhite |
                                              Cafechess.General.Chess.Pieces.QueenBlack |
                                              Cafechess.General.Chess.Pieces.KnightWhite |
                                              Cafechess.General.Chess.Pieces.KnightBlack |
                                              Cafechess.General.Chess.Pieces.BishopWhite |
                                              Cafechess.General.Chess.Pieces.BishopBlack;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelNightmareDescription");
            }

            // Applies to every band, after the band-specific values.
            iTrainingOptions.HighlightLastOpponentMove = true;
        }

        /// <summary>
        /// Mirrors the opening table band for band, except that the selection type is fixed to any
        /// position for every band and is never set per band.
        /// </summary>
        private void SetTrainingSettingsForTacticalPositions()
        {

            iTrainingOptions.SelectionType = enmTrainingSelectionType.AnyPosition;

            // Same shared defaults and resets as the opening table, so values from an earlier pass
            // do not leak into an easier level.
            iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 2;
            iTrainingOptions.MaxNumberOfWrongMovesForHighlightPiece = 1;
            iTrainingOptions.MaxNumberOfWrongMovesForShowPositionComment = 1;
            iTrainingOptions.HighlightCorrectPiece = true;

            iTrainingOptions.DemoMovesPerMinute = 60;
            iTrainingOptions.HideDragging = false;
            iTrainingOptions.HidePieces = Cafechess.General.Chess.Pieces.NoPieces;
            iTrainingOptions.HideArea = Cafechess.General.Chess.CompassHeading.None;

            // Band bounds match UpdateDifficultLevel, so the finish text names the level the user
            // saw on the previous page.
            if (trackBarKnowledge.Value < 10)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.CPTAndThenUserPlaysLine;
                iTrainingOptions.PlayNumberOfMoves = 6;
                iTrainingOptions.PlayWholeLine = false;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 1;
                iTrainingOptions.NumberOfCorrectRuns = 2;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 5;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 2;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelFirstTimeDescription");
            }
            else if (trackBarKnowledge.Value < 20)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.CPTAndThenUserPlaysLine;
                iTrainingOptions.PlayNumberOfMoves = 8;
                iTrainingOptions.PlayWholeLine = false;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 1;
                iTrainingOptions.NumberOfCorrectRuns = 2;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 5;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 2;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelRookieDescription");
            }
            else if (trackBarKnowledge.Value < 30)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.CPTAndThenUserPlaysLine;
                iTrainingOptions.PlayNumberOfMoves = 10;
                iTrainingOptions.PlayWholeLine = false;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 1;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 4;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 2;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelIntermediateDescription");
            }
            else if (trackBarKnowledge.Value < 40)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                // As in the opening table, the move count is written only below 40; higher bands
                // keep whatever count the options already held.
                iTrainingOptions.PlayNumberOfMoves = 12;
                iTrainingOptions.PlayWholeLine = false;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 1;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 3;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 2;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelTopAmateurDescription");
            }

            else if (trackBarKnowledge.Value < 50)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 2;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 2;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 1;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelClubPlayerDescription");
            }
            else if (trackBarKnowledge.Value < 60)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 3;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 2;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 1;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelTopClubPlayerDescription");
            }
            else if (trackBarKnowledge.Value < 70)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = false;
                iTrainingOptions.WrongMovePenalty = 5;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = true;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 1;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 1;
                iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 1;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelFMDescription");
            }
            else if (trackBarKnowledge.Value < 80)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = true;
                iTrainingOptions.SecondsForEachMove = 10;
                iTrainingOptions.WrongMovePenalty = 5;
                iTrainingOptions.NumberOfCorrectRuns = 1;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = true;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 1;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelIMDescription");
            }
            else if (trackBarKnowledge.Value < 90)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.RandomSequence;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = true;
                iTrainingOptions.SecondsForEachMove = 5;
                iTrainingOptions.WrongMovePenalty = 8;
                iTrainingOptions.NumberOfCorrectRuns = 0;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 1;
                iTrainingOptions.HideDragging = false;
                iTrainingOptions.HideArea = Cafechess.General.Chess.CompassHeading.North |
                                            Cafechess.General.Chess.CompassHeading.South;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelGMDescription");
            }
            else if (trackBarKnowledge.Value < 100)
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.RandomSequence;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = true;
                iTrainingOptions.SecondsForEachMove = 3;
                iTrainingOptions.WrongMovePenalty = 10;
                iTrainingOptions.NumberOfCorrectRuns = 0;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = 1;
                iTrainingOptions.HideDragging = false;
                iTrainingOptions.HidePieces = Cafechess.General.Chess.Pieces.QueenWhite |
                                              Cafechess.General.Chess.Pieces.QueenBlack |
                                              Cafechess.General.Chess.Pieces.KnightWhite |
                                              Cafechess.General.Chess.Pieces.KnightBlack |
                                              Cafechess.General.Chess.Pieces.BishopWhite |
                                              Cafechess.General.Chess.Pieces.BishopBlack;

                iTrainingOptions.HideArea = Cafechess.General.Chess.CompassHeading.North |
                                            Cafechess.General.Chess.CompassHeading.South;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelTopGMDescription");
            }
            else
            {
                iTrainingOptions.QueryType = enmTrainingQueryType.RandomSequence;

                iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
                iTrainingOptions.PlayWholeLine = true;
                iTrainingOptions.ActivateTimer = true;
                iTrainingOptions.SecondsForEachMove = 2;
                iTrainingOptions.WrongMovePenalty = 10;
                iTrainingOptions.NumberOfCorrectRuns = 0;
                iTrainingOptions.StartFromStartPositionAfterWrongMove = false;
                iTrainingOptions.MaxNumberOfWrongMovesForVariation = 0;
                iTrainingOptions.MaxNumberOfWrongMovesForPosition = 1;

                iTrainingOptions.HideDragging = true;
                iTrainingOptions.HidePieces = Cafechess.General.Chess.Pieces.KingBlack |
                                              Cafechess.General.Chess.Pieces.KingWhite |
                                              Cafechess.General.Chess.Pieces.QueenWhite |
                                              Cafechess.General.Chess.Pieces.QueenBlack |
                                              Cafechess.General.Chess.Pieces.KnightWhite |
                                              Cafechess.General.Chess.Pieces.KnightBlack |
                                              Cafechess.General.Chess.Pieces.BishopWhite |
                                              Cafechess.General.Chess.Pieces.BishopBlack;
                finishPage1.FinishText = GetLocalization("Label.TrainingFinishIntro") + Environment.NewLine +
    GetLocalization("Label.TrainingLevelNightmareDescription");
            }

            // Applies to every band, after the band-specific values.
            iTrainingOptions.HighlightLastOpponentMove = true;

        }

        /// <summary>
        /// Identical to the opening radio's handler so that either radio's event leaves the page
        /// state and stored type consistent.
        /// </summary>
        private void optRepertoireTypeTacticalPositions_CheckedChanged(object sender, EventArgs e)
        {
            wizardPageRepertoireType.AllowMoveNext = optRepertoireTypeOpening.Checked ||
                                                     optRepertoireTypeTacticalPositions.Checked;
            if (optRepertoireTypeOpening.Checked)
                iTrainingOptions.WizardRepertoireType = enmRepertoireType.Opening;
            if (optRepertoireTypeTacticalPositions.Checked)
                iTrainingOptions.WizardRepertoireType = enmRepertoireType.Tactics;
        }

    }
}
