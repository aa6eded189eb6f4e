/*
 * Lays out two labelled progress bars, one for repertoire knowledge and one for position score,
 * each ranging from 0 to 100 with step 1. The values 60 and 10 are only starting values from the
 * designer, and nothing here changes them.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.controls
{
	/// <summary>
	/// Summary description for RepertoireScore.
	/// </summary>
	public class RepertoireScore : System.Windows.Forms.UserControl
	{
		private ColorProgressBar.ColorProgressBar progPositionScore;
		private ColorProgressBar.ColorProgressBar progTrainingScore;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Each label sits left of its bar at the same height: the knowledge label and bar at y 8,
		/// the position score pair at y 48.
		/// </summary>
		private System.Windows.Forms.Label lblTrainingPosition;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RepertoireScore()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.progPositionScore = new ColorProgressBar.ColorProgressBar();
			this.progTrainingScore = new ColorProgressBar.ColorProgressBar();
			this.label5 = new System.Windows.Forms.Label();
			this.lblTrainingPosition = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progPositionScore
			// 
			this.progPositionScore.BarColor = System.Drawing.Color.Red;
			this.progPositionScore.BorderColor = System.Drawing.Color.Black;
			this.progPositionScore.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Solid;
			this.progPositionScore.Location = new System.Drawing.Point(112, 48);
			this.progPositionScore.Maximum = 100;
			this.progPositionScore.Minimum = 0;
			this.progPositionScore.Name = "progPositionScore";
			this.progPositionScore.Size = new System.Drawing.Size(128, 22);
			this.progPositionScore.Step = 1;
			this.progPositionScore.TabIndex = 56;
			this.progPositionScore.Value = 10;
			// 
			// progTrainingScore
			// 
			this.progTrainingScore.BarColor = System.Drawing.Color.YellowGreen;
			this.progTrainingScore.BorderColor = System.Drawing.Color.Black;
			this.progTrainingScore.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Solid;
			this.progTrainingScore.Location = new System.Drawing.Point(112, 8);
			this.progTrainingScore.Maximum = 100;
			this.progTrainingScore.Minimum = 0;
			this.progTrainingScore.Name = "progTrainingScore";
			this.progTrainingScore.Size = new System.Drawing.Size(128, 22);
			this.progTrainingScore.Step = 1;
			this.progTrainingScore.TabIndex = 55;
			this.progTrainingScore.Value = 60;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(8, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(112, 32);
			this.label5.TabIndex = 53;
			this.label5.Text = "Repertoire knowledge:";
			// 
			// lblTrainingPosition
			// 
			this.lblTrainingPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lblTrainingPosition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTrainingPosition.Location = new System.Drawing.Point(8, 48);
			this.lblTrainingPosition.Name = "lblTrainingPosition";
			this.lblTrainingPosition.Size = new System.Drawing.Size(104, 24);
			this.lblTrainingPosition.TabIndex = 54;
			this.lblTrainingPosition.Text = "Position Score:";
			// 
			// RepertoireScore
			// 
			this.Controls.Add(this.progPositionScore);
			this.Controls.Add(this.progTrainingScore);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lblTrainingPosition);
			this.Name = "RepertoireScore";
			this.Size = new System.Drawing.Size(248, 80);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
