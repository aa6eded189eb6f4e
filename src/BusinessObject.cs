/*
 * Base for row-backed objects: holds the DataRow that subclass properties read and write, plus an
 * isNew flag that managers set.
 */
using System;
using System.Data;

namespace ChessPositionTrainer
{
	public class BusinessObject
	{
		public BusinessObject()
		{
		}

		private DataRow _Data = null;
		private Guid _GUID = Guid.Empty;
		private bool _isNew = false;

		public DataRow Data
		{
			set
			{
				_Data = value;
			}
			get
			{
				return _Data;
			}
		}

		public bool isNew
		{
			set
			{
				_isNew = value;
			}
			get
			{
				return _isNew;
			}
		}

	}
}
