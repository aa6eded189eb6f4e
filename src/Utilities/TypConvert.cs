using System;
using System.Globalization;

namespace ChessPositionTrainer.Utilities
{
	/// <summary>
	/// Turns the values of DataRows, controls and input fields into typed values. A DBNull or null
	/// gives the type's "no value": 0, false, "", Guid.Empty, DateTime.MinValue, and for an
	/// evaluation double.MinValue, which the callers test for before they show one.
	/// </summary>
	public class TypConvert
	{
		private static bool IsEmpty(object value)
		{
			return value == null || value == DBNull.Value;
		}

		public static bool ConvertToBool(object value)
		{
			if (IsEmpty(value))
			{
				return false;
			}
			// Booleans are stored as 0 or 1 in the settings; a "1" read from a file is a number too.
			if (value is string strValue && !Boolean.TryParse(strValue, out bool bValue))
			{
				return ConvertToInt(strValue) != 0;
			}
			return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
		}

		public static int ConvertToInt(object value)
		{
			return ConvertToInt32(value);
		}

		public static Int32 ConvertToInt32(object value)
		{
			if (IsEmpty(value) || value as string == string.Empty)
			{
				return 0;
			}
			return Convert.ToInt32(value, CultureInfo.InvariantCulture);
		}

		public static Int64 ConvertToInt64(object value)
		{
			if (IsEmpty(value) || value as string == string.Empty)
			{
				return 0;
			}
			return Convert.ToInt64(value, CultureInfo.InvariantCulture);
		}

		public static string ConvertToString(object value)
		{
			if (IsEmpty(value))
			{
				return string.Empty;
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A Guid, its text, or its 16 bytes (a Firebird CHAR(16) OCTETS column).
		/// </summary>
		public static Guid ConvertToGuid(object value)
		{
			if (IsEmpty(value))
			{
				return Guid.Empty;
			}
			if (value is Guid)
			{
				return (Guid)value;
			}
			if (value is byte[])
			{
				return new Guid((byte[])value);
			}
			// Any other value (a list item that is no key yet, say) is no key: Guid.Empty.
			Guid gidValue;
			return Guid.TryParse(Convert.ToString(value).Trim(), out gidValue) ? gidValue : Guid.Empty;
		}

		public static DateTime ConvertToDateTime(object value)
		{
			if (IsEmpty(value) || value as string == string.Empty)
			{
				return DateTime.MinValue;
			}
			return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
		}

		public static double ConvertToDouble(object value)
		{
			if (IsEmpty(value))
			{
				return double.MinValue;
			}
			if (value is string)
			{
				return ConvertStringToDouble((string)value);
			}
			return Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Text from an input field: "" is "no evaluation"; a comma is read as the decimal point.
		/// </summary>
		public static double ConvertStringToDouble(string value)
		{
			if (value == null || value.Trim() == string.Empty)
			{
				return double.MinValue;
			}
			return Double.Parse(value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// An evaluation as shown to the user, "0.35"; "no evaluation" is shown as "".
		/// </summary>
		public static string ConvertToStringPositionEvaluation(double value)
		{
			if (value == double.MinValue)
			{
				return string.Empty;
			}
			return value.ToString("0.00", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A new key whose last six bytes carry the time of its creation, so that keys made one
		/// after another sort in that order.
		/// </summary>
		public static Guid NewCombGuid()
		{
			byte[] arrGuid = Guid.NewGuid().ToByteArray();
			long nMilliseconds = (long)(DateTime.UtcNow - new DateTime(1900, 1, 1)).TotalMilliseconds;
			byte[] arrTime = BitConverter.GetBytes(nMilliseconds);
			Array.Reverse(arrTime);
			Array.Copy(arrTime, 2, arrGuid, 10, 6);
			return new Guid(arrGuid);
		}
	}
}
