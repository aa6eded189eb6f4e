/*
 * Hosts a RichTextBoxExtended editor with every formatting, undo, redo, save and stamp button
 * shown, URL detection on, and blue edit-date stamps. The editor has the same 432×224 size as the
 * control but is not docked or anchored, so it keeps that size when the control is resized.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ChessPositionTrainer.controls
{
	public class PositionCommentRichBox : System.Windows.Forms.UserControl
	{
		private RichTextBoxExtended.RichTextBoxExtended positionComment;
		private System.ComponentModel.Container components = null;

		public PositionCommentRichBox()
		{
			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.positionComment = new RichTextBoxExtended.RichTextBoxExtended();
			this.SuspendLayout();
			// 
			// positionComment
			// 
			this.positionComment.DetectURLs = true;
			this.positionComment.Location = new System.Drawing.Point(0, 0);
			this.positionComment.Name = "positionComment";
			this.positionComment.ShowBold = true;
			this.positionComment.ShowCenterJustify = true;
			this.positionComment.ShowColors = true;
			this.positionComment.ShowFont = true;
			this.positionComment.ShowFontSize = true;
			this.positionComment.ShowItalic = true;
			this.positionComment.ShowLeftJustify = true;
			this.positionComment.ShowRedo = true;
			this.positionComment.ShowRightJustify = true;
			this.positionComment.ShowSave = true;
			this.positionComment.ShowStamp = true;
			this.positionComment.ShowStrikeout = true;
			this.positionComment.ShowUnderline = true;
			this.positionComment.ShowUndo = true;
			this.positionComment.Size = new System.Drawing.Size(432, 224);
			this.positionComment.StampAction = RichTextBoxExtended.StampActions.EditDate;
			this.positionComment.StampColor = System.Drawing.Color.Blue;
			this.positionComment.TabIndex = 0;
			this.positionComment.TextChanged += new System.EventHandler(this.positionComment_TextChanged);
			// 
			// PositionCommentRichBox
			// 
			this.Controls.Add(this.positionComment);
			this.Name = "PositionCommentRichBox";
			this.Size = new System.Drawing.Size(432, 224);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Subscribed to the editor's TextChanged event. Its body is empty, so edits trigger
		/// nothing here.
		/// </summary>
		private void positionComment_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	
	}
}
