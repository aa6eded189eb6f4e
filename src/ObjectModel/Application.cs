using System;

namespace ChessPositionTrainer.ObjectModel
{
	using Repertoire = ChessPositionTrainer.BusinessObjects.Firebird.Repertoire;

	/// <summary>
	/// The repertoire database that the Firebird data layer works on (DatabaseHelper builds its
	/// connection string from its path), the repertoires read from it and the events the
	/// database handler and the controls listen to.
	/// </summary>
	public class Application
	{
		private static RepertoireDatabase _boRepertoireDatabase = null;
		private static RepertoireCollection _colRepertoires = new RepertoireCollection(null);
		private static Ini _boOptions = null;

		#region Delegates and Events
		public delegate void FileEventHandler(object source, ref FileEventArgs e);
		public delegate void StatusHandler(object source, StringArgs e);

		public static event EventHandler OnNew;
		public static event FileEventHandler OnOpenFile;
		/// <summary>
		/// Raised by ShowStatus with the text to show.
		/// </summary>
		public static event StatusHandler OnStatus;
		#endregion

		public static RepertoireDatabase RepertoireDatabase
		{
			get { return _boRepertoireDatabase; }
			set { _boRepertoireDatabase = value; }
		}

		/// <summary>
		/// The one collection of the open database's repertoires; the controls listen to it.
		/// </summary>
		public static RepertoireCollection Repertoires
		{
			get { return _colRepertoires; }
		}

		/// <summary>
		/// The repertoire selected in Repertoires.
		/// </summary>
		public static Repertoire ActiveRepertoire
		{
			get { return _colRepertoires.Selected; }
		}

		/// <summary>
		/// The program's settings (popup colour and the like).
		/// </summary>
		public static Ini Options
		{
			get { return _boOptions; }
			set { _boOptions = value; }
		}

		public static void ShowStatus(object source, string strStatus)
		{
			if (OnStatus != null)
			{
				OnStatus(source, new StringArgs(strStatus));
			}
		}
	}

	/// <summary>
	/// A repertoire database file: its name and its path.
	/// </summary>
	public class RepertoireDatabase
	{
		private string _strName = string.Empty;
		private string _strPath = string.Empty;

		public RepertoireDatabase(string strName, string strPath)
		{
			_strName = strName;
			_strPath = strPath;
		}

		public string Name
		{
			get { return _strName; }
		}

		public string Path
		{
			get { return _strPath; }
		}
	}
}
