using System;
using System.Collections.Generic;
using System.Threading;

namespace ChessPositionTrainer.Tasks
{
	/// <summary>
	/// States a task reports through TaskStatusChanged.
	/// </summary>
	public enum TaskStatus
	{
		Completed,
		Cancelled,
		Running,
		CancelPending
	}

	/// <summary>
	/// The task's state and how many items (moves, positions, lines) it has done so far.
	/// </summary>
	public class BaseTaskStatusArgs : EventArgs
	{
		private TaskStatus _udtStatus;
		private int _nCountCurrent;

		public BaseTaskStatusArgs(TaskStatus udtStatus, int nCountCurrent)
		{
			_udtStatus = udtStatus;
			_nCountCurrent = nCountCurrent;
		}

		public TaskStatus Status
		{
			get { return _udtStatus; }
		}

		public int CountCurrent
		{
			get { return _nCountCurrent; }
		}
	}

	/// <summary>
	/// Runs one import or export on a background thread. The events are raised through the
	/// SynchronizationContext of the thread that called StartTask (the window's thread), so their
	/// handlers may touch controls; without a context they are raised on the worker thread.
	/// </summary>
	public abstract class BaseTask
	{
		public delegate void TaskProgressEventHandler(object sender, BaseTaskStatusArgs e);
		public delegate void TaskStatusEventHandler(object sender, BaseTaskStatusArgs e);

		public event TaskProgressEventHandler TaskProgressChanged;
		public event TaskStatusEventHandler TaskStatusChanged;

		#region Vars
		protected PositionManager _bomPositionManager = null;
		protected CandidateMoveManager _bomCandidateMoveManager = null;
		protected string _strFile = string.Empty;
		protected Ini _boIni = null;

		private SynchronizationContext _coContext = null;
		private Thread _coThread = null;
		private volatile bool _bStop = false;
		private int _nCountCurrent = 0;
		#endregion

		#region Public
		/// <summary>
		/// Asks the work to stop and waits until it has (it stops between two items), so the
		/// managers are free again when this returns. The task then reports Cancelled.
		/// </summary>
		public void StopTask()
		{
			_bStop = true;
			// A handler running on the worker thread itself (no context) must not wait for it.
			if (_coThread != null && _coThread != Thread.CurrentThread)
			{
				_coThread.Join();
			}
		}
		#endregion

		#region Protected
		protected bool Stopped
		{
			get { return _bStop; }
		}

		/// <summary>
		/// Reports Running and starts Run on a background thread.
		/// </summary>
		protected void Start(PositionManager bomPositionManager, CandidateMoveManager bomCandidateMoveManager, string strFile, Ini boIni)
		{
			_bomPositionManager = bomPositionManager;
			_bomCandidateMoveManager = bomCandidateMoveManager;
			_strFile = strFile;
			_boIni = boIni;
			_coContext = SynchronizationContext.Current;

			Raise(true, TaskStatus.Running);
			_coThread = new Thread(new ThreadStart(Work));
			_coThread.IsBackground = true;
			_coThread.Start();
		}

		/// <summary>
		/// The work itself; it checks Stopped between items and calls Progress after each.
		/// </summary>
		protected abstract void Run();

		protected void Progress()
		{
			_nCountCurrent++;
			Raise(false, TaskStatus.Running);
		}

		/// <summary>
		/// The sub-repertoire's positions by FEN, read once so that lookups don't scan the table.
		/// </summary>
		protected Dictionary<string, Position> GetPositionsByFEN()
		{
			Dictionary<string, Position> dicPositions = new Dictionary<string, Position>();
			Position[] arrboPositions = _bomPositionManager.GetPositions();
			if (arrboPositions != null)
			{
				foreach (Position boPosition in arrboPositions)
				{
					if (!dicPositions.ContainsKey(boPosition.FENnotation))
					{
						dicPositions.Add(boPosition.FENnotation, boPosition);
					}
				}
			}
			return dicPositions;
		}

		protected static bool IsBlackToMove(string strFEN)
		{
			string[] arrFields = strFEN.Split(' ');
			return arrFields.Length > 1 && arrFields[1] == "b";
		}
		#endregion

		#region Private
		private void Work()
		{
			bool bFailed = false;
			try
			{
				Run();
			}
			catch (Exception)
			{
				// A failure ends the task like an abort; the window then closes.
				bFailed = true;
			}
			Raise(true, (_bStop || bFailed) ? TaskStatus.Cancelled : TaskStatus.Completed);
		}

		private void Raise(bool bStatus, TaskStatus udtStatus)
		{
			BaseTaskStatusArgs e = new BaseTaskStatusArgs(udtStatus, _nCountCurrent);
			SendOrPostCallback coCallback = delegate
			{
				if (bStatus && TaskStatusChanged != null)
				{
					TaskStatusChanged(this, e);
				}
				else if (!bStatus && TaskProgressChanged != null)
				{
					TaskProgressChanged(this, e);
				}
			};
			if (_coContext != null)
			{
				_coContext.Post(coCallback, null);
			}
			else
			{
				coCallback(null);
			}
		}
		#endregion
	}
}
