using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// The program's main window as a test drives it: its settings file written next to the test
	/// host (where the program keeps it), the window made and shown as EntryPoint does, message
	/// boxes answered and their texts kept, menu items clicked.
	/// </summary>
	internal sealed class MainWindow : IDisposable
	{
		public static readonly string IniFile = Path.Combine(Application.StartupPath, "ini.xmi");

		public readonly ChessPositionTrainerConsole Form;
		/// <summary>
		/// The texts of the message boxes shown so far.
		/// </summary>
		public readonly List<string> Messages = new List<string>();
		/// <summary>
		/// The button a message box is answered with, where it has one.
		/// </summary>
		public string Answer = "Yes";
		/// <summary>
		/// Called with each other dialog that opens (file dialogs, the program's own dialogs), to
		/// fill it in and close it as the user would.
		/// </summary>
		public Action<Form> OnDialog;

		private readonly Timer _coAnswerer = new Timer();

		/// <summary>
		/// Opens the window on the given repertoire (the last one of the settings), or on none.
		/// </summary>
		public MainWindow(string strLastRepertoire)
		{
			DeleteSettings();
			IniManager bomIniManager = new IniManager();
			bomIniManager.CreateNewIniTable(IniFile);
			Ini boIni = bomIniManager.NewIni();
			boIni.LastRepertoire = strLastRepertoire;
			boIni.UpdateCheckMode = enmUpdateCheckMode.NoCheck;
			bomIniManager.SaveIni(boIni);

			_coAnswerer.Interval = 100;
			_coAnswerer.Tick += new EventHandler(AnswerMessageBoxes);
			_coAnswerer.Start();
			System.Threading.SynchronizationContext.SetSynchronizationContext(new ThreadContext());
			Form = new ChessPositionTrainerConsole();
			// Mono's file dialogs start in the folder they last showed, which a finished test has
			// deleted: start them in an existing one.
			Get<FileDialog>("openFileDialog1").InitialDirectory = Path.GetTempPath();
			Get<FileDialog>("saveFileDialog1").InitialDirectory = Path.GetTempPath();
			Form.Show();
			Pump(500);
		}

		public static void DeleteSettings()
		{
			File.Delete(IniFile);
			File.Delete(Path.ChangeExtension(IniFile, ".xsi"));
		}

		/// <summary>
		/// A private field of the window.
		/// </summary>
		public T Get<T>(string strField)
		{
			return (T)typeof(ChessPositionTrainerConsole).GetField(strField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		/// <summary>
		/// Clicks a menu item or toolbar button as the user does.
		/// </summary>
		public void Click(string strItem)
		{
			object coItem = Get<object>(strItem);
			ToolStripItem tsiItem = (ToolStripItem)coItem.GetType().GetField("Item", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.FlattenHierarchy).GetValue(coItem);
			tsiItem.PerformClick();
			Pump(300);
		}

		/// <summary>
		/// A new repertoire made through the New menu: its file dialog gets the path, the
		/// sub-repertoire dialog the name of the first sub-repertoire.
		/// </summary>
		public void NewRepertoire(string strFile, string strSubRepertoire)
		{
			Action<Form> fnDialog = OnDialog;
			OnDialog = delegate(Form frmDialog)
			{
				if (frmDialog is RepertoireInfoDialog)
				{
					((RepertoireInfoDialog)frmDialog).RepertoireName = strSubRepertoire;
					Press(frmDialog, "OK");
				}
				else
				{
					FillFileDialog(frmDialog, strFile);
				}
			};
			Click("menuMainRepertoireNew");
			OnDialog = fnDialog;
		}

		/// <summary>
		/// Clicks the button below the parent with the given name or text.
		/// </summary>
		public static void Press(Control ctlParent, string strButton)
		{
			((Button)Find(ctlParent, delegate(Control ctl) { return ctl is Button && (ctl.Name == strButton || ctl.Text.Replace("&", "") == strButton); })).PerformClick();
		}

		/// <summary>
		/// Types a path into a file dialog and presses its Save or Open button.
		/// </summary>
		public static void FillFileDialog(Form frmDialog, string strPath)
		{
			Control ctlName = Find(frmDialog, delegate(Control ctl) { return ctl is ComboBox && ((ComboBox)ctl).DropDownStyle == ComboBoxStyle.DropDown; });
			ctlName.Text = strPath;
			((Button)Find(frmDialog, delegate(Control ctl) { return ctl is Button && (ctl.Text.Contains("Save") || ctl.Text.Contains("Open")); })).PerformClick();
		}

		/// <summary>
		/// The first control below the parent that matches.
		/// </summary>
		public static Control Find(Control ctlParent, Predicate<Control> fnMatch)
		{
			foreach (Control ctlChild in ctlParent.Controls)
			{
				Control ctlFound = fnMatch(ctlChild) ? ctlChild : Find(ctlChild, fnMatch);
				if (ctlFound != null)
				{
					return ctlFound;
				}
			}
			return null;
		}

		public void Pump(int nMilliseconds)
		{
			DateTime dtUntil = DateTime.Now.AddMilliseconds(nMilliseconds);
			while (DateTime.Now < dtUntil)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}

		private void AnswerMessageBoxes(object sender, EventArgs e)
		{
			List<Form> arrForms = new List<Form>();
			foreach (Form frmOpen in Application.OpenForms)
			{
				arrForms.Add(frmOpen);
			}
			foreach (Form frmOpen in arrForms)
			{
				if (frmOpen == Form || !frmOpen.Visible || frmOpen.Owner != null && !frmOpen.Modal)
				{
					continue;
				}
				if (!frmOpen.GetType().Name.Contains("MessageBox"))
				{
					if (OnDialog != null && frmOpen.Modal)
					{
						_coAnswerer.Stop();
						OnDialog(frmOpen);
						_coAnswerer.Start();
					}
					continue;
				}
				FieldInfo fiText = frmOpen.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				Messages.Add(fiText == null ? frmOpen.Text : (string)fiText.GetValue(frmOpen));
				Button btnAnswer = null;
				foreach (Control ctlButton in frmOpen.Controls)
				{
					if (ctlButton is Button && (btnAnswer == null || ctlButton.Text.Replace("&", "") == Answer))
					{
						btnAnswer = (Button)ctlButton;
					}
				}
				if (btnAnswer != null)
				{
					btnAnswer.PerformClick();
				}
				else
				{
					frmOpen.Close();
				}
			}
		}

		public void Dispose()
		{
			if (!Form.IsDisposed)
			{
				Form.Close();
			}
			Pump(200);
			_coAnswerer.Dispose();
			// Closing ends with the program's Application.Exit, which leaves a quit message for
			// this thread; a short message loop takes it, or the next window's first dialog would
			// end at once.
			using (Form frmDrain = new Form())
			using (Timer coClose = new Timer())
			{
				frmDrain.ShowInTaskbar = false;
				coClose.Interval = 100;
				coClose.Tick += delegate { coClose.Stop(); frmDrain.Close(); };
				coClose.Start();
				Application.Run(frmDrain);
			}
			DeleteSettings();
		}
	}

	/// <summary>
	/// Posts to the thread that made it. Mono's WindowsFormsSynchronizationContext posts to the thread
	/// that first used it, and xunit does not run every test on one thread: a window's task would
	/// report to a thread that no longer pumps. Windows made after it keep it as their context.
	/// </summary>
	internal sealed class ThreadContext : System.Threading.SynchronizationContext
	{
		private readonly Control _ctlMarshal;

		public ThreadContext()
		{
			WindowsFormsSynchronizationContext.AutoInstall = false;
			_ctlMarshal = new Control();
			_ctlMarshal.CreateControl();
		}

		public override void Post(System.Threading.SendOrPostCallback d, object state)
		{
			_ctlMarshal.BeginInvoke(d, state);
		}

		public override void Send(System.Threading.SendOrPostCallback d, object state)
		{
			_ctlMarshal.Invoke(d, state);
		}
	}
}
