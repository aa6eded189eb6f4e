using System;
using System.Globalization;

namespace ChessPositionTrainer.Utilities
{
	/// <summary>
	/// Checks of input text before TypConvert turns it into a value.
	/// </summary>
	public class TypComparison
	{
		/// <summary>
		/// True when TypConvert.ConvertStringToDouble reads the text as a number.
		/// </summary>
		public static bool IsDouble(string value)
		{
			double dValue;
			return value != null && Double.TryParse(value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
		}
	}
}
