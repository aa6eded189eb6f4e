/*
 * Opens and creates repertoire database files in response to the application's New and Open File
 * events, which the constructor subscribes to. Opening a file with the supported extension makes
 * it the application's current database before any repertoires are read. Every repertoire found is
 * then given its own initialized chess board and added to the application's collection. The last
 * one is selected and shown. New builds a Firebird database from a schema script embedded in the
 * assembly, then makes it the current database.
 */
using System;
using System.IO;
using System.Reflection;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using ChessPositionTrainer.ObjectModel;
using ChessPositionTrainer.ObjectModel.BusinessObjects;
using ChessPositionTrainer.controls;

namespace ChessPositionTrainer.components
{
	using Repertoire = ChessPositionTrainer.BusinessObjects.Firebird.Repertoire;
	using RepertoireManager = ChessPositionTrainer.BusinessObjects.Firebird.RepertoireManager;

	public class RepertoireDatabaseHandler
	{
		/// <summary>
		/// Compared upper-cased on both sides, so "Line.CPT" and "line.cpt" both match;
		/// FileInfo.Extension includes the leading dot.
		/// </summary>
		const string SUPPORTED_EXTENSION = @".cpt";

		/// <summary>
		/// Each instance subscribes again, so two handlers would process every New or Open event
		/// twice.
		/// </summary>
		public RepertoireDatabaseHandler()
		{
			Application.OnNew += new EventHandler(Application_OnNew);
			Application.OnOpenFile += new Application.FileEventHandler(Application_OnOpenFile);
		}

		private void Application_OnOpenFile(object source, ref FileEventArgs e)
		{
			FileInfo fi = new FileInfo(e.FileName);
			// Files with any other extension are ignored without a message.
			if (fi.Extension.ToUpper() == SUPPORTED_EXTENSION.ToUpper())
			{
				RepertoireDatabase repertoireDatabase = new RepertoireDatabase(fi.Name, fi.FullName);
				Application.RepertoireDatabase = repertoireDatabase;
				Repertoire[] repertoires;
				repertoires = new RepertoireManager().GetAllRepertoires();
				if (repertoires != null)
				{
					for (int i = 0; i < repertoires.Length; i++)
					{
						// The board is initialized with the repertoire before the repertoire is
						// added, so the board's show and move list handlers are attached before
						// the collection's add event fires.
						IChessBoard chessBoard = new ChessBoard();
						((ChessBoard)chessBoard).Initialize(repertoires[i]);
						repertoires[i].ChessBoard = chessBoard;
						Application.Repertoires.Add(repertoires[i]);
					}
					// An empty result selects nothing; otherwise only the last repertoire is
					// selected and shown.
					if (repertoires.Length > 0)
					{
						repertoires[repertoires.Length - 1].Selected = true;
						repertoires[repertoires.Length - 1].Show();
					}
				}
			}
		}

		private void Application_OnNew(object source, EventArgs e)
		{
			string path = @"c:\test.cpt";
			Application.ShowStatus(this, "Creating new database.");
			// If creation throws, the database is not assigned and the second status message is
			// not shown.
			CreateNewDatabase(path);
			RepertoireDatabase repertoireDatabase = new RepertoireDatabase("test.cpt", path);
			Application.RepertoireDatabase = repertoireDatabase;
			Application.ShowStatus(this, "New repertoire database created.");
		}

		private void CreateNewDatabase(string path)
		{
			Assembly assembly = Assembly.GetExecutingAssembly();

			string connectionString =
			"ServerType=1;" +
			"Dialect=3;" +
			"Database=" + path + ";" +
			"User=CHESSPOSITIONTRAINER;" +
			"Password=PLACEHOLDER_PASSWORD";
			// Deleting first means the new database always starts from an empty file at that path.
			if (File.Exists(path))
			{
				File.Delete(path);
			}
			// ServerType=1 selects the embedded Firebird server, so no separate server process is
			// used.
			FbConnection.CreateDatabase(connectionString);

			FbConnection myConnection = new FbConnection(connectionString);
			myConnection.Open();
			#region script_material
			string materialSQL = "ChessPositionTrainer.cpt_database_schema.sql";
			// GetManifestResourceStream returns null for a missing resource name, and the
			// StreamReader constructor then throws.
			StreamReader tr = new StreamReader(assembly.GetManifestResourceStream(materialSQL));
			FbScript script = new FbScript(tr.ReadToEnd());
			// Parse splits the script text into statements, which are then run in order as one
			// batch on the open connection.
			script.Parse();
			tr.Close();
			#endregion			
			FbBatchExecution fbe = new FbBatchExecution(myConnection);
			foreach (FbStatement sql in script.Results)
				fbe.Statements.Add(sql);
			fbe.Execute();
			myConnection.Close();
		}


		/// <summary>
		/// Returns the full schema script as one string, read from the same embedded resource that
		/// CreateNewDatabase runs.
		/// </summary>
		private string GetCreateDatabaseSqlStatement()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			string SqlStatement= string.Empty;
			try
			{
				string cpt_sql = "ChessPositionTrainer.cpt_database_schema.sql";
				StreamReader file = new StreamReader(assembly.GetManifestResourceStream(cpt_sql));
				SqlStatement = file.ReadToEnd();
				file.Close();
			}
			catch (System.Exception ex)
			{				
				throw ex;
			}
			return SqlStatement;
		}

	}

}
