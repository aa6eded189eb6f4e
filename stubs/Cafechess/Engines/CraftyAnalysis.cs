// Stand-in for the Cafechess engine library's analysis reader (no registry serves that library).
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Cafechess.Engines
{
	/// <summary>
	/// Reads an engine's thinking lines ("depth score time nodes pv", score in centipawns for the side
	/// to move, time in centiseconds) into a table and shows the table in a text box. Without a
	/// <see cref="Filter"/> it keeps one row per first move of the line; a filter may key the rows
	/// otherwise. <see cref="Add"/> is called from the engine's reading thread, so the members lock
	/// on this object.
	/// </summary>
	public class CraftyAnalysis
	{
		private static readonly Regex _udtThinking = new Regex(@"^\s*(\d+)\S*\s+([-+]?\d+)\s+(\d+)\s+(\d+)\s+(\S.*?)\s*$");
		private readonly TextBox _txtOutput;
		private readonly DataTable _udtTable = new DataTable("Analysis");

		/// <param name="output">The text box that <see cref="DisplayAnalysis"/> fills.</param>
		public CraftyAnalysis(TextBox output)
		{
			_txtOutput = output;
			_udtTable.Columns.Add("Hash", typeof(int));
			_udtTable.Columns.Add("Depth", typeof(int));
			_udtTable.Columns.Add("Score", typeof(double));
			_udtTable.Columns.Add("Time", typeof(double));
			_udtTable.Columns.Add("Nodes", typeof(long));
			_udtTable.Columns.Add("Line", typeof(string));
			_udtTable.PrimaryKey = new DataColumn[] { _udtTable.Columns["Hash"] };
		}

		/// <summary>Shows the rows best score first (for the side to move) instead of in the order they came.</summary>
		public bool IsSorting { get; set; }

		/// <summary>True when white is to move in the analysed position; the engine's scores are turned to white's side with it.</summary>
		public bool SideToMove { get; set; } = true;

		/// <summary>Decides which lines are kept and under which key; null keeps one row per first move.</summary>
		public IFilterAnalysis Filter { get; set; }

		/// <summary>
		/// Takes one engine line; a line that is not a thinking line is ignored.
		/// </summary>
		public void Add(string information)
		{
			Match udtMatch = _udtThinking.Match(information ?? string.Empty);
			if (!udtMatch.Success)
			{
				return;
			}
			lock (this)
			{
				double dScore = int.Parse(udtMatch.Groups[2].Value, CultureInfo.InvariantCulture) / 100.0;
				if (!SideToMove)
				{
					dScore = -dScore;
				}
				string strLine = udtMatch.Groups[5].Value;
				int nHash = strLine.Split(' ')[0].GetHashCode();
				if (Filter != null && Filter.Filter(SideToMove, _udtTable, dScore, strLine, ref nHash) <= 0)
				{
					return;
				}
				DataRow udtRow = _udtTable.Rows.Find(nHash);
				if (udtRow == null)
				{
					udtRow = _udtTable.NewRow();
					udtRow["Hash"] = nHash;
					_udtTable.Rows.Add(udtRow);
				}
				udtRow["Depth"] = int.Parse(udtMatch.Groups[1].Value, CultureInfo.InvariantCulture);
				udtRow["Score"] = dScore;
				udtRow["Time"] = long.Parse(udtMatch.Groups[3].Value, CultureInfo.InvariantCulture) / 100.0;
				udtRow["Nodes"] = long.Parse(udtMatch.Groups[4].Value, CultureInfo.InvariantCulture);
				udtRow["Line"] = strLine;
			}
		}

		/// <summary>Drops all rows, for a new position.</summary>
		public void Clear()
		{
			lock (this)
			{
				_udtTable.Rows.Clear();
			}
		}

		/// <summary>
		/// Writes the rows into the text box, one line each: depth, score, seconds, nodes, line.
		/// From another thread the text box is set through its window's message queue.
		/// </summary>
		public void DisplayAnalysis()
		{
			StringBuilder sbText = new StringBuilder();
			lock (this)
			{
				// Select without a sort order would give the rows in key order, so unsorted rows come from Rows.
				DataRow[] arrRows = new DataRow[_udtTable.Rows.Count];
				_udtTable.Rows.CopyTo(arrRows, 0);
				if (IsSorting)
				{
					arrRows = _udtTable.Select(string.Empty, SideToMove ? "Score DESC" : "Score ASC");
				}
				foreach (DataRow udtRow in arrRows)
				{
					sbText.AppendFormat(CultureInfo.InvariantCulture, "{0,3} {1,7:+0.00;-0.00;0.00} {2,7:0.00} {3,10} {4}\r\n",
						udtRow["Depth"], udtRow["Score"], udtRow["Time"], udtRow["Nodes"], udtRow["Line"]);
				}
			}
			string strText = sbText.ToString();
			if (_txtOutput.InvokeRequired)
			{
				_txtOutput.BeginInvoke(new MethodInvoker(delegate { _txtOutput.Text = strText; }));
			}
			else
			{
				_txtOutput.Text = strText;
			}
		}
	}
}
