using System.ComponentModel;
using System.Windows.Forms;
using ChessPositionTrainer.ObjectModel;
using ChessPositionTrainer.ObjectModel.BusinessObjects;

namespace ChessPositionTrainer.controls
{
	/// <summary>
	/// Control for displaying engine output. Only for xboard engines (for now).
	/// </summary>
	public class XboardEngineOutput : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The control has no child controls; InitializeComponent only creates the components
		/// container.
		/// </summary>
		public XboardEngineOutput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is always created in InitializeComponent, so the null check never skips
			// disposal after construction.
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
