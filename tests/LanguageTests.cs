using System.Globalization;
using System.Threading;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// The windows' own texts in the language the program sets at its start.
	/// </summary>
	public class LanguageTests
	{
		[Fact]
		public void UnderAGermanSystemTheMainWindowShowsItsMenusAndDialogsInGerman()
		{
			// With no language chosen yet, a German system's language leads the program to de-DE.
			CultureInfo ciBefore = Thread.CurrentThread.CurrentUICulture;
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
			try
			{
				using (MainWindow coWindow = new MainWindow(string.Empty))
				{
					Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
					Assert.Equal("Ansicht", coWindow.Get<TD.SandBar.MenuBarItem>("menuMainView").Text);
					// A window that sets its texts in code reads them in the same language.
					string strTitle = null;
					coWindow.OnDialog = delegate(System.Windows.Forms.Form frmDialog) { strTitle = frmDialog.Text; frmDialog.Close(); };
					coWindow.Click("menuMainHelpAbout");
					Assert.Equal("Über das Programm", strTitle);
				}
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = ciBefore;
			}
		}
	}
}
