using System.ComponentModel;
using System.Windows.Forms;

namespace ChessPositionTrainer.controls
{
	/// <summary>
	/// Empty user control. InitializeComponent only creates the container, so Dispose has something
	/// to release.
	/// </summary>
	public class PositionData : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;

		public PositionData()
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
