/*
 * Runs an EPD position import as a task and shows its progress in a small window, with the option
 * to abort. The caller constructs the form and must call Init before showing it. Init stores the
 * position and candidate-move managers, the file path and the Ini, and StartImport later hands
 * these on to the task. When the form loads, StartImport subscribes two handlers and starts the
 * task. Progress events write the current count into txtMoves. Status events record the state in
 * _ImportStatus, which the Closing handler checks before allowing the window to close.
 */
namespace ChessPositionTrainer.Forms.Helpers
{
	using System;
	using System.Resources;
	using System.Drawing;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using ChessPositionTrainer.Tasks;												//import/export

	/// <summary>
	/// Shows the progress of an EPD position import.
	/// </summary>
	public class ImportEpd : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bttnAbort;
		private System.Windows.Forms.GroupBox grpImport;
		private System.Windows.Forms.TextBox txtMoves;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtImportFile;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Label lblPatient;

		/// <summary>
		/// This table supplies the message-box texts fetched by GetLocalization. The control layout
		/// comes from the form's own resources in InitializeComponent instead.
		/// </summary>
		private System.Resources.ResourceManager _coResourceManager = new System.Resources.ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly); //Resource manager for localized string table
		private Ini																	_boIni = null;
		private EpdImport													_EpdImportTask;					//import/export
		/// <summary>
		/// Starts as Completed, so closing the window before the task reports any status closes it
		/// without a confirmation prompt.
		/// </summary>
		private TaskStatus												_ImportStatus = TaskStatus.Completed;
		private string														_strImportfile = String.Empty;
		private System.Windows.Forms.TextBox txtExportFile;
		private PositionManager						_bomPositionManager = null;
		private CandidateMoveManager					_bomCandidateMoveManager = null;

		private System.ComponentModel.Container components = null;

		public ImportEpd()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code-Generierung

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImportEpd));
			this.bttnAbort = new System.Windows.Forms.Button();
			this.grpImport = new System.Windows.Forms.GroupBox();
			this.txtMoves = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtImportFile = new System.Windows.Forms.TextBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.lblPatient = new System.Windows.Forms.Label();
			this.txtExportFile = new System.Windows.Forms.TextBox();
			this.grpImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// bttnAbort
			// 
			this.bttnAbort.AccessibleDescription = resources.GetString("bttnAbort.AccessibleDescription");
			this.bttnAbort.AccessibleName = resources.GetString("bttnAbort.AccessibleName");
			this.bttnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bttnAbort.Anchor")));
			this.bttnAbort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bttnAbort.BackgroundImage")));
			this.bttnAbort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bttnAbort.Dock")));
			this.bttnAbort.Enabled = ((bool)(resources.GetObject("bttnAbort.Enabled")));
			this.bttnAbort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bttnAbort.FlatStyle")));
			this.bttnAbort.Font = ((System.Drawing.Font)(resources.GetObject("bttnAbort.Font")));
			this.bttnAbort.Image = ((System.Drawing.Image)(resources.GetObject("bttnAbort.Image")));
			this.bttnAbort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bttnAbort.ImageAlign")));
			this.bttnAbort.ImageIndex = ((int)(resources.GetObject("bttnAbort.ImageIndex")));
			this.bttnAbort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bttnAbort.ImeMode")));
			this.bttnAbort.Location = ((System.Drawing.Point)(resources.GetObject("bttnAbort.Location")));
			this.bttnAbort.Name = "bttnAbort";
			this.bttnAbort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bttnAbort.RightToLeft")));
			this.bttnAbort.Size = ((System.Drawing.Size)(resources.GetObject("bttnAbort.Size")));
			this.bttnAbort.TabIndex = ((int)(resources.GetObject("bttnAbort.TabIndex")));
			this.bttnAbort.Text = resources.GetString("bttnAbort.Text");
			this.bttnAbort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bttnAbort.TextAlign")));
			this.bttnAbort.Visible = ((bool)(resources.GetObject("bttnAbort.Visible")));
			this.bttnAbort.Click += new System.EventHandler(this.bttnAbort_Click);
			// 
			// grpImport
			// 
			this.grpImport.AccessibleDescription = resources.GetString("grpImport.AccessibleDescription");
			this.grpImport.AccessibleName = resources.GetString("grpImport.AccessibleName");
			this.grpImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpImport.Anchor")));
			this.grpImport.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.grpImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpImport.BackgroundImage")));
			this.grpImport.Controls.Add(this.txtMoves);
			this.grpImport.Controls.Add(this.label3);
			this.grpImport.Controls.Add(this.txtImportFile);
			this.grpImport.Controls.Add(this.lblFile);
			this.grpImport.Controls.Add(this.txtExportFile);
			this.grpImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpImport.Dock")));
			this.grpImport.Enabled = ((bool)(resources.GetObject("grpImport.Enabled")));
			this.grpImport.Font = ((System.Drawing.Font)(resources.GetObject("grpImport.Font")));
			this.grpImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpImport.ImeMode")));
			this.grpImport.Location = ((System.Drawing.Point)(resources.GetObject("grpImport.Location")));
			this.grpImport.Name = "grpImport";
			this.grpImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpImport.RightToLeft")));
			this.grpImport.Size = ((System.Drawing.Size)(resources.GetObject("grpImport.Size")));
			this.grpImport.TabIndex = ((int)(resources.GetObject("grpImport.TabIndex")));
			this.grpImport.TabStop = false;
			this.grpImport.Text = resources.GetString("grpImport.Text");
			this.grpImport.Visible = ((bool)(resources.GetObject("grpImport.Visible")));
			// 
			// txtMoves
			// 
			this.txtMoves.AccessibleDescription = resources.GetString("txtMoves.AccessibleDescription");
			this.txtMoves.AccessibleName = resources.GetString("txtMoves.AccessibleName");
			this.txtMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtMoves.Anchor")));
			this.txtMoves.AutoSize = ((bool)(resources.GetObject("txtMoves.AutoSize")));
			this.txtMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtMoves.BackgroundImage")));
			this.txtMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtMoves.Dock")));
			this.txtMoves.Enabled = ((bool)(resources.GetObject("txtMoves.Enabled")));
			this.txtMoves.Font = ((System.Drawing.Font)(resources.GetObject("txtMoves.Font")));
			this.txtMoves.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtMoves.ImeMode")));
			this.txtMoves.Location = ((System.Drawing.Point)(resources.GetObject("txtMoves.Location")));
			this.txtMoves.MaxLength = ((int)(resources.GetObject("txtMoves.MaxLength")));
			this.txtMoves.Multiline = ((bool)(resources.GetObject("txtMoves.Multiline")));
			this.txtMoves.Name = "txtMoves";
			this.txtMoves.PasswordChar = ((char)(resources.GetObject("txtMoves.PasswordChar")));
			this.txtMoves.ReadOnly = true;
			this.txtMoves.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtMoves.RightToLeft")));
			this.txtMoves.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtMoves.ScrollBars")));
			this.txtMoves.Size = ((System.Drawing.Size)(resources.GetObject("txtMoves.Size")));
			this.txtMoves.TabIndex = ((int)(resources.GetObject("txtMoves.TabIndex")));
			this.txtMoves.Text = resources.GetString("txtMoves.Text");
			this.txtMoves.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtMoves.TextAlign")));
			this.txtMoves.Visible = ((bool)(resources.GetObject("txtMoves.Visible")));
			this.txtMoves.WordWrap = ((bool)(resources.GetObject("txtMoves.WordWrap")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// txtImportFile
			// 
			this.txtImportFile.AccessibleDescription = resources.GetString("txtImportFile.AccessibleDescription");
			this.txtImportFile.AccessibleName = resources.GetString("txtImportFile.AccessibleName");
			this.txtImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtImportFile.Anchor")));
			this.txtImportFile.AutoSize = ((bool)(resources.GetObject("txtImportFile.AutoSize")));
			this.txtImportFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtImportFile.BackgroundImage")));
			this.txtImportFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtImportFile.Dock")));
			this.txtImportFile.Enabled = ((bool)(resources.GetObject("txtImportFile.Enabled")));
			this.txtImportFile.Font = ((System.Drawing.Font)(resources.GetObject("txtImportFile.Font")));
			this.txtImportFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtImportFile.ImeMode")));
			this.txtImportFile.Location = ((System.Drawing.Point)(resources.GetObject("txtImportFile.Location")));
			this.txtImportFile.MaxLength = ((int)(resources.GetObject("txtImportFile.MaxLength")));
			this.txtImportFile.Multiline = ((bool)(resources.GetObject("txtImportFile.Multiline")));
			this.txtImportFile.Name = "txtImportFile";
			this.txtImportFile.PasswordChar = ((char)(resources.GetObject("txtImportFile.PasswordChar")));
			this.txtImportFile.ReadOnly = true;
			this.txtImportFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtImportFile.RightToLeft")));
			this.txtImportFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtImportFile.ScrollBars")));
			this.txtImportFile.Size = ((System.Drawing.Size)(resources.GetObject("txtImportFile.Size")));
			this.txtImportFile.TabIndex = ((int)(resources.GetObject("txtImportFile.TabIndex")));
			this.txtImportFile.TabStop = false;
			this.txtImportFile.Text = resources.GetString("txtImportFile.Text");
			this.txtImportFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtImportFile.TextAlign")));
			this.txtImportFile.Visible = ((bool)(resources.GetObject("txtImportFile.Visible")));
			this.txtImportFile.WordWrap = ((bool)(resources.GetObject("txtImportFile.WordWrap")));
			// 
			// lblFile
			// 
			this.lblFile.AccessibleDescription = resources.GetString("lblFile.AccessibleDescription");
			this.lblFile.AccessibleName = resources.GetString("lblFile.AccessibleName");
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
			this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
			this.lblFile.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.lblFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFile.Dock")));
			this.lblFile.Enabled = ((bool)(resources.GetObject("lblFile.Enabled")));
			this.lblFile.Font = ((System.Drawing.Font)(resources.GetObject("lblFile.Font")));
			this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
			this.lblFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.ImageAlign")));
			this.lblFile.ImageIndex = ((int)(resources.GetObject("lblFile.ImageIndex")));
			this.lblFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFile.ImeMode")));
			this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
			this.lblFile.Name = "lblFile";
			this.lblFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFile.RightToLeft")));
			this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
			this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
			this.lblFile.Text = resources.GetString("lblFile.Text");
			this.lblFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.TextAlign")));
			this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
			// 
			// lblPatient
			// 
			this.lblPatient.AccessibleDescription = resources.GetString("lblPatient.AccessibleDescription");
			this.lblPatient.AccessibleName = resources.GetString("lblPatient.AccessibleName");
			this.lblPatient.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPatient.Anchor")));
			this.lblPatient.AutoSize = ((bool)(resources.GetObject("lblPatient.AutoSize")));
			this.lblPatient.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.lblPatient.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPatient.Dock")));
			this.lblPatient.Enabled = ((bool)(resources.GetObject("lblPatient.Enabled")));
			this.lblPatient.Font = ((System.Drawing.Font)(resources.GetObject("lblPatient.Font")));
			this.lblPatient.Image = ((System.Drawing.Image)(resources.GetObject("lblPatient.Image")));
			this.lblPatient.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPatient.ImageAlign")));
			this.lblPatient.ImageIndex = ((int)(resources.GetObject("lblPatient.ImageIndex")));
			this.lblPatient.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPatient.ImeMode")));
			this.lblPatient.Location = ((System.Drawing.Point)(resources.GetObject("lblPatient.Location")));
			this.lblPatient.Name = "lblPatient";
			this.lblPatient.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPatient.RightToLeft")));
			this.lblPatient.Size = ((System.Drawing.Size)(resources.GetObject("lblPatient.Size")));
			this.lblPatient.TabIndex = ((int)(resources.GetObject("lblPatient.TabIndex")));
			this.lblPatient.Text = resources.GetString("lblPatient.Text");
			this.lblPatient.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPatient.TextAlign")));
			this.lblPatient.Visible = ((bool)(resources.GetObject("lblPatient.Visible")));
			// 
			// txtExportFile
			// 
			this.txtExportFile.AccessibleDescription = resources.GetString("txtExportFile.AccessibleDescription");
			this.txtExportFile.AccessibleName = resources.GetString("txtExportFile.AccessibleName");
			this.txtExportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtExportFile.Anchor")));
			this.txtExportFile.AutoSize = ((bool)(resources.GetObject("txtExportFile.AutoSize")));
			this.txtExportFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtExportFile.BackgroundImage")));
			this.txtExportFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtExportFile.Dock")));
			this.txtExportFile.Enabled = ((bool)(resources.GetObject("txtExportFile.Enabled")));
			this.txtExportFile.Font = ((System.Drawing.Font)(resources.GetObject("txtExportFile.Font")));
			this.txtExportFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtExportFile.ImeMode")));
			this.txtExportFile.Location = ((System.Drawing.Point)(resources.GetObject("txtExportFile.Location")));
			this.txtExportFile.MaxLength = ((int)(resources.GetObject("txtExportFile.MaxLength")));
			this.txtExportFile.Multiline = ((bool)(resources.GetObject("txtExportFile.Multiline")));
			this.txtExportFile.Name = "txtExportFile";
			this.txtExportFile.PasswordChar = ((char)(resources.GetObject("txtExportFile.PasswordChar")));
			this.txtExportFile.ReadOnly = true;
			this.txtExportFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtExportFile.RightToLeft")));
			this.txtExportFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtExportFile.ScrollBars")));
			this.txtExportFile.Size = ((System.Drawing.Size)(resources.GetObject("txtExportFile.Size")));
			this.txtExportFile.TabIndex = ((int)(resources.GetObject("txtExportFile.TabIndex")));
			this.txtExportFile.TabStop = false;
			this.txtExportFile.Text = resources.GetString("txtExportFile.Text");
			this.txtExportFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtExportFile.TextAlign")));
			this.txtExportFile.Visible = ((bool)(resources.GetObject("txtExportFile.Visible")));
			this.txtExportFile.WordWrap = ((bool)(resources.GetObject("txtExportFile.WordWrap")));
			// 
			// ImportEpd
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.bttnAbort);
			this.Controls.Add(this.grpImport);
			this.Controls.Add(this.lblPatient);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ImportEpd";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ImportGames_Closing);
			this.Load += new System.EventHandler(this.ImportGames_Load);
			this.grpImport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Initialize
		/// <summary>
		/// Initializes the object
		/// </summary>
		public void Init(PositionManager bomPositionManager, CandidateMoveManager bomCandidateMoveManager, string strImportfile, Ini boIni)
		{
			// If boIni is null, the first colour assignment throws. Only the error message is then
			// shown, the text box stays unchanged, and both manager fields stay null.
			try
			{
				_boIni = boIni;
				_strImportfile = strImportfile;

				this.BackColor = _boIni.PopupWindowsBackgroundColor;
				this.bttnAbort.BackColor = _boIni.PopupWindowsBackgroundColor;

				// The import path is displayed in txtExportFile, not in txtImportFile.
				this.txtExportFile.Text = strImportfile;

				_bomCandidateMoveManager	= bomCandidateMoveManager;
				_bomPositionManager				= bomPositionManager;
			}
			catch (Exception error)
			{
				MessageBox.Show("Error occured: " + error.Message);
			}
		}
		#endregion

		#region Main-Events
		private void ImportGames_Load(object sender, System.EventArgs e)
		{
			this.StartImport();
		}

		private void ImportGames_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The user is only asked to confirm while the task is Running. Yes stops the task and
			// lets the close go ahead, while No cancels the close.
			if(_ImportStatus == TaskStatus.Running)
			{
				if(MessageBox.Show(this.GetLocalization("Message.ImportAbortConfirm"), this.GetLocalization("Message.ImportAbortConfirmTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					this._EpdImportTask.StopTask();
				}
				else
				{
					e.Cancel = true;
				}
			}
		}
		#endregion


		#region Events
			/// <summary>
			/// This does not close the form itself. Closing is left to the status handler once the
			/// task reports Cancelled or CancelPending.
			/// </summary>
			private void bttnAbort_Click(object sender, System.EventArgs e)
			{
				if(MessageBox.Show(this.GetLocalization("Message.ImportAbortConfirm"), this.GetLocalization("Message.ImportAbortConfirmTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					this._EpdImportTask.StopTask();
				}
			}
		#endregion

		#region Implementation
		/// <summary>
		///  Start importing Positions using the EpdImport task
		/// </summary>
		private void StartImport()
		{
			this.Show();
			_EpdImportTask = new EpdImport();
			_EpdImportTask.TaskProgressChanged	+= new EpdImport.TaskProgressEventHandler(this._EpdImportTask_TaskProgressChanged);
			_EpdImportTask.TaskStatusChanged	+= new EpdImport.TaskStatusEventHandler(this._EpdImportTask_TaskStatusChanged);
			// The handlers are attached before StartTask, so events raised while the task starts
			// are not missed.
			_EpdImportTask.StartTask(_bomPositionManager, _bomCandidateMoveManager, _strImportfile, _boIni);
		}

		/// <summary>
		/// Get a localized string for the supplied "key"
		/// </summary>
		/// <param name="key"></param>
		/// <returns>the localized string</returns>
		private string GetLocalization(string key)
		{
			// ResourceManager.GetString returns null for a key that the table lacks.
			return this._coResourceManager.GetString(key);
		}

		/// <summary>
		/// Handels TaskProgressChanged events generated by the EpdImport class
		/// </summary>
		/// <param name="e">Progress event parameters</param>
		private void _EpdImportTask_TaskProgressChanged(object sender, BaseTaskStatusArgs e)
		{
			// A CountCurrent of 120, for example, shows as "120".
			this.txtMoves.Text = e.CountCurrent.ToString();
		}

		/// <summary>
		/// Handels TaskStatusChanged events generated by the EpdImport class
		/// </summary>
		/// <param name="e">Status event parameters</param>
		private void _EpdImportTask_TaskStatusChanged(object sender, BaseTaskStatusArgs e)
		{
			// The status is stored before Close runs below. That way the Closing handler sees a
			// state other than Running and closes without asking again.
			this._ImportStatus = e.Status;
			switch (this._ImportStatus)
			{
				case TaskStatus.Completed:
				{
					this.bttnAbort.Enabled = false;
					MessageBox.Show(this.GetLocalization("Message.ImportFinished"), this.GetLocalization("Message.ImportFinishedTitle"), MessageBoxButtons.OK);
					this.Close();
					this.Dispose();
					break;
				}
				case TaskStatus.Cancelled:
				{
					this.bttnAbort.Enabled = false;
					this.Close();
					this.Dispose();
					break;
				}
				case TaskStatus.Running:
				{
					// Only the Running state re-enables the abort button. Every other listed state
					// disables it and closes the form.
					this.bttnAbort.Enabled = true;
					break;
				}
				case TaskStatus.CancelPending:
				{
					this.bttnAbort.Enabled = false;
					this.Close();
					this.Dispose();
					break;
				}
			}
		}
		#endregion		
	}
}
