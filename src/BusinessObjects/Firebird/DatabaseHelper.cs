/*
 * Keeps one static Firebird connection and at most one open transaction, shared by every caller.
 * The static methods use the connection string that only the constructor sets, from
 * Application.RepertoireDatabase.Path. BeginTransaction opens a transaction, and Commit or
 * Rollback ends and clears it.
 */
using System.Data;
using ChessPositionTrainer.ObjectModel;
using FirebirdSql.Data.FirebirdClient;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
	public class DatabaseHelper
	{
		private static FbConnection conn = null;
		private static string strConnectionString = string.Empty;
		private static FbTransaction trans = null;

		public DatabaseHelper()
		{
			// Each construction replaces the shared static connection string and connection, so
			// the static methods switch to the new connection.
			strConnectionString = "ServerType=1;User=CHESSPOSITIONTRAINER;Password=YOUR_DB_PASSWORD;Dialect=3;Database=" + Application.RepertoireDatabase.Path;
			conn = new FbConnection(strConnectionString);
		}

		public static FbDataAdapter GetDataUpdater(string SQL)
		{
			// The connection is not opened here; Fill opens a closed connection itself and closes
			// it again afterwards.
			if (conn == null)
			{
				conn = new FbConnection(strConnectionString);
			}
			FbDataAdapter myCommand = new FbDataAdapter(SQL, conn);
			// The builder registers itself on the adapter, so Update can still generate INSERT,
			// UPDATE and DELETE from the single-table SELECT without a kept reference.
			new FbCommandBuilder(myCommand);
			return myCommand;
		}

		public static FbCommand GetCommand(string strSQL)
		{
			if (conn == null)
			{
				conn = new FbConnection(strConnectionString);
				conn.Open();
			}
			if (conn.State == ConnectionState.Closed)
			{
				conn.Open();
			}
			FbCommand cmd;
			if (trans != null && trans.Connection != null)
			{
				cmd= new FbCommand(strSQL, conn, trans);
			}
			else
			{
				cmd= new FbCommand(strSQL, conn);
			}
			return cmd;
			
		}

		public static FbDataAdapter GetDataUpdater(string SQL,string Where)
		{
			// This overload builds its own connection, not the shared conn, so its commands never
			// join the shared transaction.
			string strConnectionString = "ServerType=1;User=CHESSPOSITIONTRAINER;Password=YOUR_DB_PASSWORD;Dialect=3;Database=" + Application.RepertoireDatabase.Path;
			FbDataAdapter myCommand = new FbDataAdapter(SQL, strConnectionString);
			new FbCommandBuilder(myCommand);

			myCommand.SelectCommand.CommandType = CommandType.Text;
			myCommand.SelectCommand.CommandText = SQL + " WHERE " + Where;
			return myCommand;
		}

		public static void BeginTransaction()
		{
			// Opens the shared connection if it is closed; conn stays null until an instance has been created or
			// GetCommand has run.
			if (conn.State == ConnectionState.Closed)
			{
				conn.Open();
			}
			trans = conn.BeginTransaction();
		}
	
		public static void Commit()
		{
			if (trans != null)
			{
				trans.Commit();
				// Cleared so that GetCommand stops attaching the finished transaction to new
				// commands.
				trans = null;
			}
		}

		public static void Rollback()
		{ 
			if (trans != null)
			{
				trans.Rollback();
				trans = null;
			}
		}

		public static FbTransaction GetTransaction()
		{
			if (conn == null)
			{
				conn = new FbConnection(strConnectionString);
				conn.Open();
			}
			return trans;
		}
	}
}
