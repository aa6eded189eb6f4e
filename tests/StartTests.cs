/*
 * Runs the program's own Main on a separate STA thread, reaching the non-public EntryPoint type
 * and its Main by reflection. Meanwhile the test thread polls EntryPoint's static _Context for the
 * main form and closes any message box it finds. Once the window is visible, the menu texts are
 * read on the program's thread and the window is closed, and the test waits for Main to return.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// The program's start as EntryPoint runs it.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void FirstStartOpensTheMainWindowWithItsMenusAndClosesCleanly()
		{
			// With no settings file, the run is a first start.
			MainWindow.DeleteSettings();
			Type tEntryPoint = typeof(ChessPositionTrainerConsole).Assembly.GetType("ChessPositionTrainer.EntryPoint");
			FieldInfo fiContext = tEntryPoint.GetField("_Context");
			Exception exStart = null;
			Thread threadProgram = new Thread(delegate()
			{
				try
				{
					tEntryPoint.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
				}
				catch (Exception ex)
				{
					exStart = ex;
				}
			});
			// Windows Forms needs a single-threaded apartment on its UI thread.
			threadProgram.SetApartmentState(ApartmentState.STA);
			threadProgram.Start();

			// The start asks about the missing figurine font and whether to look for a new version:
			// answer each message box, until the main window is shown.
			Form frmMain = null;
			// 600 tries of 100 ms each bound the wait to about a minute.
			for (int i = 0; i < 600 && (frmMain == null || !frmMain.Visible); i++)
			{
				Thread.Sleep(100);
				ApplicationContext coContext = (ApplicationContext)fiContext.GetValue(null);
				frmMain = coContext == null ? null : coContext.MainForm;
				foreach (Form frmOpen in OpenMessageBoxes())
				{
					// The boxes belong to the program's thread, so closing is posted there.
					// BeginInvoke does not block this thread.
					frmOpen.BeginInvoke(new MethodInvoker(frmOpen.Close));
				}
			}
			Assert.True(frmMain != null && frmMain.Visible, "the main window did not open");
			Assert.True(File.Exists(MainWindow.IniFile), "the first start writes the settings");

			// Invoke runs the delegate on the form's thread and waits for its result.
			string strMenus = (string)frmMain.Invoke(new Func<string>(delegate
			{
				MenuStrip msMenus = (MenuStrip)typeof(ChessPositionTrainerConsole).GetField("menuMain", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frmMain);
				string strTexts = string.Empty;
				foreach (ToolStripItem tsiMenu in msMenus.Items)
				{
					strTexts += tsiMenu.Text + " ";
				}
				return strTexts;
			}));
			Assert.Contains("Repertoire", strMenus);
			Assert.Contains("Training", strMenus);

			frmMain.BeginInvoke(new MethodInvoker(frmMain.Close));
			// Join returns false if Main is still running after 30 seconds.
			Assert.True(threadProgram.Join(30000), "the program did not end");
			Assert.Null(exStart);
			Assert.Contains("<IniGUID>", File.ReadAllText(MainWindow.IniFile));
			MainWindow.DeleteSettings();
		}

		private static Form[] OpenMessageBoxes()
		{
			System.Collections.Generic.List<Form> arrBoxes = new System.Collections.Generic.List<Form>();
			try
			{
				foreach (Form frmOpen in Application.OpenForms)
				{
					if (frmOpen.GetType().Name.Contains("MessageBox"))
					{
						arrBoxes.Add(frmOpen);
					}
				}
			}
			catch (InvalidOperationException)
			{
				// The program's thread opened or closed a form meanwhile: look again next time.
			}
			return arrBoxes.ToArray();
		}
	}
}
