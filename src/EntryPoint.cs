/*
 * Runs a Windows Forms message loop on a shared ApplicationContext that starts with no main form,
 * and creates and shows the console window on the first idle event. Errors are reported in message
 * boxes whose text comes from the embedded string resources.
 */
using System;
using System.Resources;
using System.Windows.Forms;

namespace ChessPositionTrainer
{
	/// <summary>
	/// セットアップ関係のクラスです。
	/// ただ構成しているだけです。
	/// </summary>
	internal class EntryPoint
	{
		/// <summary>
		/// Application_Idle reads this context's MainForm to tell whether the window still has to
		/// be created.
		/// </summary>
		public static ApplicationContext _Context;

		[STAThread]
		static void Main()
		{
			try
			{
				_Context = new ApplicationContext();
				// Creating the window waits until Run has started the message loop and it first
				// goes idle.
				Application.Idle += new EventHandler(Application_Idle);
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

				Application.EnableVisualStyles();
				Application.DoEvents();

				// Blocks until the context exits; closing the main form it holds ends the loop.
				Application.Run(_Context);
			}
			catch (Exception eException)
			{
				MessageBox.Show(GetLocalization("Message.ApplicationException") + @": " + Environment.NewLine + eException.Message, GetLocalization("Message.ApplicationExceptionTitle"), System.Windows.Forms.MessageBoxButtons.OK);
			}
		}
		
		private static void Application_Idle(object sender, EventArgs e)
		{
			if (_Context.MainForm == null)
			{
				// Unsubscribes first so the window is built once; delegates compare equal by
				// target and method, so a new instance removes it.
				Application.Idle -= new EventHandler(Application_Idle);

				PreInitializeComponents();

				_Context.MainForm = new ChessPositionTrainerConsole();
				_Context.MainForm.Show();
			}
		}

		/// <summary>
		/// 最初にプログラムで制御が必要なコンポーネントを初期化します。
		/// </summary>
		private static void PreInitializeComponents()
		{
		}

		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			// Unlike the catch in Main, no exception detail is shown here.
			MessageBox.Show(GetLocalization("Message.ApplicationException"), GetLocalization("Message.ApplicationExceptionTitle"), System.Windows.Forms.MessageBoxButtons.OK);
		}

		private static readonly ResourceManager _coResourceManager =
			new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);

		private static string GetLocalization(string key)
		{
			// Looks the key up for the current UI culture.
			return _coResourceManager.GetString(key);
		}
	}
}
