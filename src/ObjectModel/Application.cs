namespace ChessPositionTrainer.ObjectModel
{
	/// <summary>
	/// The repertoire database that the Firebird data layer works on (DatabaseHelper builds its
	/// connection string from its path).
	/// </summary>
	public class Application
	{
		private static RepertoireDatabase _boRepertoireDatabase = null;

		public static RepertoireDatabase RepertoireDatabase
		{
			get { return _boRepertoireDatabase; }
			set { _boRepertoireDatabase = value; }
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
